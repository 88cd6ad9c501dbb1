/*
 * A window takes a search term, fetches result HTML through Get_name.returnName with the status
 * label passed along, and pulls parallel nick and sid lists out of it with Helper.BetweenArr. It
 * then fetches details for each distinct sid and adds one space-joined row per shop to the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GetName
{
    class Form1 : Form
    {
        private TextBox textBox = new TextBox() { Dock = DockStyle.Top };
        private ListBox listBox = new ListBox() { Dock = DockStyle.Fill };
        private ToolStripStatusLabel label = new ToolStripStatusLabel();

        public Form1()
        {
            Button button = new Button() { Text = "采集", Dock = DockStyle.Top };
            button.Click += button_Click;
            // Later entries dock first, so the text box sits at the very top, the button below it,
            // and the list fills the rest.
            Controls.AddRange(new Control[] { listBox, button, textBox, new StatusStrip() { Items = { label } } });
        }
        private void button_Click(object sender, EventArgs e)
        {
            string html = Get_name.returnName(textBox.Text, label);
            info shops = new info()
            {
                Name = Helper.BetweenArr(html, "nick=\"", "\""),
                Sid = new List<string>(Helper.BetweenArr(html, "sid=", "\""))
            };
            listBox.Items.Clear();
            // Distinct skips repeated sids, and IndexOf takes the first match, so for Sid [a, b,
            // a] a row for a uses Name[0].
            foreach (string sid in shops.Sid.Distinct())
            {
                Userinfo u = Get_name.returnInfo(sid);
                listBox.Items.Add(string.Join(" ", shops.Name[shops.Sid.IndexOf(sid)], u.IsTmall, u.Ratesum, u.MatchDescription, u.ServiceAttitude, u.DeliverySpeed, string.Join(",", u.Text), string.Join(",", u.Rate), u.FavorableRate));
            }
        }
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1() { Text = "GetName", Width = 600 });
        }
    }
}
