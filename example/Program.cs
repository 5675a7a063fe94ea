/*
 * Builds a demo window holding three CustomProgress bars in a table, which fills a panel: one
 * showing its computed percentage, one with its own caption and one left at its defaults.
 */
using System.Windows.Forms;
using MediaSync;

Application.EnableVisualStyles();
var table = new DoubleBufferedTableLayoutPanel { Dock = DockStyle.Fill };
table.Controls.Add(new CustomProgress { Maximum = 3, Value = 1, Dock = DockStyle.Fill });
table.Controls.Add(new CustomProgress { Maximum = 10, Value = 7, Text = "7 of 10 files", Dock = DockStyle.Fill });
table.Controls.Add(new CustomProgress { Dock = DockStyle.Fill });
var panel = new DoubleBufferedPanel { Dock = DockStyle.Fill };
panel.Controls.Add(table);
var form = new Form { Text = "MediaSync", Width = 400, Height = 160 };
form.Controls.Add(panel);
Application.Run(form);
