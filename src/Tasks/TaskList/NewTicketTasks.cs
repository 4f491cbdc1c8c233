using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using objlib;
using zalvono.Partial;
using static zalvono.Tasks.TaskResources;

namespace zalvono.Tasks.TaskList {
    public static class NewTicketTasks {

        /// <summary>
        /// Reads the game catalogue, then adds one game panel per game to the flow panel on the UI
        /// thread.
        /// </summary>
        public static void PopulateGameGrid(object sender, DoWorkEventArgs e) {
            FlowLayoutPanel panel = NewTicketTaskResources.FlowPanel;
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Games.json");
            List<Game> games = JsonConvert.DeserializeObject<List<Game>>(File.ReadAllText(path));

            panel.BeginInvoke((MethodInvoker)delegate {
                foreach (Game game in games) {
                    panel.Controls.Add(new GameInstance(game).PanelToSwitch);
                }
            });
        }
    }
}
