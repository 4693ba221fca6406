/*
 * Base for importers that read a file at a given path, in a given encoding, into the shared
 * context Program.TrEnt. Subclasses supply Load and ImportAction. Every Import overload ends in
 * the three-argument one. That overload pauses the context's notifications and runs ImportAction.
 * On an exception it detaches the added entries and rethrows, and it always re-enables
 * notifications.
 */
using System.Data.Entity;
using System.Linq;

namespace TalveRel
{
    internal abstract class Importer
    {
        protected readonly string filePath;
        protected readonly System.Text.Encoding encoding = System.Text.Encoding.UTF8;

        public string FilePath { get => filePath; }
        public System.Text.Encoding FileEncoding { get => encoding; }

        protected Importer(string path) : this(path, -1)
        { }
        /// <summary>
        /// Codepages outside 0..65535, such as the -1 passed by the path-only constructor, keep the
        /// UTF-8 default.
        /// </summary>
        protected Importer(string path, int codepage)
        {
            this.filePath = path;
            if (codepage >= 0 && codepage <= 65535)
            {
                this.encoding = System.Text.Encoding.GetEncoding(codepage);
            }
        }

        protected abstract void Load();

        public int Import()
        {
            // Defaults to skipping existing names, with no data filter.
            return Import(ImportTypes.SKIP_EXISTING_NAMES, null);
        }

        public int Import(ImportTypes impType)
        {
            return Import(impType, null);
        }

        public int Import(ImportTypes impType, string dataFilterName)
        {
            // Notifications stay paused for the whole import. If ImportAction throws, the records
            // it added leave the context, so later saves don't fail on them.
            Program.TrEnt.DisableNotifications();
            try
            {
                return ImportAction(impType, dataFilterName);
            }
            catch
            {
                // ToList takes a snapshot first, because setting State changes the tracked entries
                // the query reads.
                foreach (var entry in Program.TrEnt.ChangeTracker.Entries().Where(x => x.State == EntityState.Added).ToList())
                    entry.State = EntityState.Detached;
                throw;
            }
            finally
            {
                Program.TrEnt.EnableNotifications();
            }
        }

        protected abstract int ImportAction(ImportTypes impType, string dataFilterName);

        public enum ImportTypes
        {
            ALL,
            SKIP_EXISTING_NAMES,
            SKIP_EXISTING_NAMEDATA
        }
    }
}
