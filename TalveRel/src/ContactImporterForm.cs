/*
 * Builds a dialog that imports contacts from an XML or CSV file into Contact objects through a
 * user-edited field map. The constructor lists Contact's writable, non-collection, non-id
 * properties as grid rows and as choices for the filter field. The OK button validates the inputs,
 * turns the grid into a map keyed by XML element name or CSV column position, builds the matching
 * importer with the chosen encoding, and runs it with the chosen skip mode. Preview shows the raw
 * file in one owned viewer, and double-clicking the map label fills in default mappings.
 */
using LorsaRix.Common;
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsWinFormLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TalveRel {
  public partial class ContactImporterForm : Form {
    public ContactImporterForm() {
      InitializeComponent();

      FillEncodingCombo(encodingCombo);

      foreach (var property in typeof (Contact).GetProperties()) {
        if (property.CanWrite && !property.PropertyType.FullName.Contains("Collection") && property.Name.ToLower() != "id") {
          fieldMapGrid.Rows.Add(new object[] {
            property.Name, ""
          });
          skipFieldCombo.Items.Add(property.Name);
        }
      }
      // Assumes at least one property qualified, since selecting index 0 of an empty list throws.
      skipFieldCombo.SelectedIndex = 0;
    }

    /// <summary>
    /// Offers the encodings of a file to import; the ICS import uses it too.
    /// </summary>
    internal static void FillEncodingCombo(ComboBox encodingCombo) {
      // Each value is a code page number; with ValueMember set, SelectedValue yields this int,
      // which ok_Click and preview_Click cast directly.
      encodingCombo.DataSource = new[] {
        new {name = "UTF-8", enc = 65001},
        new {name = "Western European (Windows)", enc = 1252},
        new {name = "Central European (Windows)", enc = 1250},
        new {name = "Cyrillic (Windows)", enc = 1251},
        new {name = "Unicode", enc = 1200},
        new {name = "Western European (DOS)", enc = 850},
        new {name = "Central European (DOS)", enc = 852}
      };
      encodingCombo.DisplayMember = "name";
      encodingCombo.ValueMember = "enc";
    }

    private void ok_Click(object sender, EventArgs e) {
      if (path.Text.Length == 0) {
        Alerts.Warning("Must select a file to import");
        return;
      }
      if (!File.Exists(path.Text)) {
        Alerts.Warning("File does not exist");
        return;
      }
      // The chosen filter field must be mapped; the loop stops at the first row whose data field
      // matches it.
      if (importSkipNamedataRadio.Checked) {
        foreach (DataGridViewRow row in fieldMapGrid.Rows) {
          if (row.Cells["dataFields"].Value.ToString() == skipFieldCombo.Text) {
            if (string.IsNullOrEmpty(row.Cells["fileFields"].Value.ToString())) {
              Alerts.Warning("Must define mapping for the filtering field");
              return;
            }
            break;
          }
        }
      }

      var wait = new Wait(100, true, false);
      try {
        ContactImporter importer;
        if (xmlRadioButton.Checked) {
          var fieldMap = new Dictionary<string, string>();
          foreach (DataGridViewRow row in fieldMapGrid.Rows) {
            var cell = row.Cells["fileFields"].Value;
            if (cell != null && !string.IsNullOrEmpty(cell.ToString())) {
              // A cell may list several space-separated element names, so "mobile phone" maps both
              // elements to one data field; a name repeated across rows makes Add throw, which the
              // catch below reports.
              var fields = cell.ToString().Split(new[] {" "}, StringSplitOptions.RemoveEmptyEntries);
              foreach (var field in fields) {
                fieldMap.Add(field, row.Cells["dataFields"].Value.ToString());
              }
            }
          }
          if (fieldMap.Count == 0) {
            Alerts.Warning("Must set some field map values");
            return;
          }
          // Adds the repeating element name, for example "contact", with an empty target after the
          // count check, so it never counts as a field mapping.
          fieldMap.Add(elementsToImport.Text, "");
          importer = new ContactXmlImporter(fieldMap, path.Text, (int) encodingCombo.SelectedValue);
        } else {
          var fieldMap = new Dictionary<int, string>();
          foreach (DataGridViewRow row in fieldMapGrid.Rows) {
            int column;
            // Only whole numbers become column keys; other text is silently ignored, and a
            // repeated position makes Add throw.
            if (!string.IsNullOrEmpty(row.Cells["fileFields"].Value.ToString()) &&
                int.TryParse(row.Cells["fileFields"].Value.ToString(), out column)) {
              fieldMap.Add(column, row.Cells["dataFields"].Value.ToString());
            }
          }
          if (fieldMap.Count == 0) {
            Alerts.Warning("Must set some field map values");
            return;
          }
          importer = new ContactCsvImporter(fieldMap, path.Text, separator.Text, (int) encodingCombo.SelectedValue);
        }

        wait.Start();
        // Defaults to the mode whose radio button starts checked; the filter field text is passed
        // whatever the mode.
        var type = Importer.ImportTypes.SKIP_EXISTING_NAMES;
        if (importAllRadio.Checked) {
          type = Importer.ImportTypes.ALL;
        }
        else if (importSkipNamedataRadio.Checked) {
          type = Importer.ImportTypes.SKIP_EXISTING_NAMEDATA;
        }
        var count = importer.Import(type, skipFieldCombo.Text);
        wait.Stop();
        Alerts.Info(count + " items imported");
      }
      catch (Exception ex) {
        wait.Stop();
        Alerts.Error(ex);
      }
      // Runs after success or a caught error; the warning returns above skip it, leaving the
      // dialog open for correction.
      Close();
    }

    private void browse_Click(object sender, EventArgs e) {
      if (contactOpenFileDialog.ShowDialog() == DialogResult.OK) {
        path.Text = contactOpenFileDialog.FileName;
        // ".XML" lowers to ".xml" and checks XML; otherwise it unchecks XML without checking CSV,
        // and ok_Click then still takes the CSV branch because it tests only the XML button.
        xmlRadioButton.Checked = (Path.GetExtension(path.Text) ?? "").ToLower().Contains("xml");
      }
    }

    private void preview_Click(object sender, EventArgs e) {
      // Only one viewer is kept; a second click brings the existing owned form forward.
      if (OwnedForms.Length > 0) {
        OwnedForms[0].Activate();
        return;
      }
      if (path.Text.Length == 0) {
        Alerts.Warning("Must select a file to import");
        return;
      }
      if (!File.Exists(path.Text)) {
        Alerts.Warning("File does not exist");
        return;
      }
      var viewer = new TextViewer();
      AddOwnedForm(viewer);
      viewer.LoadFile(path.Text, Encoding.GetEncoding((int) encodingCombo.SelectedValue));
      viewer.Show();
    }

    private void cancel_Click(object sender, EventArgs e) {
      Close();
    }

    private void label6_DoubleClick(object sender, EventArgs e) {
      if (xmlRadioButton.Checked) {
        foreach (DataGridViewRow row in fieldMapGrid.Rows) {
          row.Cells["fileFields"].Value = row.Cells["dataFields"].Value;
        }
      } else {
        // Numbers rows from zero in grid order, so the first listed property maps to column 0.
        var count = 0;
        foreach (DataGridViewRow row in fieldMapGrid.Rows) {
          row.Cells["fileFields"].Value = count++;
        }
      }
    }
  }
}
