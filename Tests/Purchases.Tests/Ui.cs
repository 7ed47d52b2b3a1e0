// Purchases' own addition to the shared Ui helpers (Tests/Shared/Ui.cs): reading the report stand-in's preview window.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tests
{
    static partial class Ui
    {
        /// <summary>Closes the report stand-in's preview when it opens and gives back the row counts of its data grids.</summary>
        public static Dictionary<string, int> ClosePreview()
        {
            Dictionary<string, int> rows = new Dictionary<string, int>();
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open.GetType().Name == "ReportPreviewForm")
                    {
                        t.Stop();
                        Collect(open, rows);
                        open.Close();
                        return;
                    }
            };
            t.Start();
            return rows;
        }

        static void Collect(Control parent, Dictionary<string, int> rows)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is DataGridView g) rows[g.Name] = g.RowCount;
                Collect(c, rows);
            }
        }
    }
}
