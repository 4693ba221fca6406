/*
 * Holds one settings record: the From address, the letter header and footer, and the SMTP values
 * read when sending.
 */
namespace TalveRel {
    public class Setting {

        public long Id { get; set; }

        public string Mail { get; set; }

        public string Header { get; set; }
        public string Footer { get; set; }

        public string Smtp_server {get;set;}

        public int? Smtp_port { get; set; }

        public string Smtp_user { get; set; }

        public string Smtp_pass { get; set; }

        public bool? Smtp_ssl { get; set; }

    }
}
