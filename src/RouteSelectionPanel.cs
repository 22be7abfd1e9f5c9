using DALNETEC;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public class RouteSelectionPanel : Panel
{
    readonly Panel pnlRouteBoxes = new Panel();
    public RouteSelectionPanel()
    {
    }

    public void ShowAndSetup()
    {
        SetupRouteBoxes(DatabaseHelper.GetRoutes());

        this.Show();
    }

    /// <summary>
    /// Will add the header checkbox and one checkbox per route needed for route selection
    /// </summary>
    /// <param name="routes"></param>
    private void SetupRouteBoxes(List<string> routes)
    {
        pnlRouteBoxes.Name = "pnlRouteBoxes";
        pnlRouteBoxes.Dock = DockStyle.Fill;

        this.Controls.Add(pnlRouteBoxes);

        int itemHeight = 25;
        // Cleared first, so another ShowAndSetup call rebuilds the boxes instead of appending to
        // them.
        pnlRouteBoxes.Controls.Clear();

        CheckBox cb = new CheckBox
        {
            Name = "cbRouteAll",
            Text = "Select All",
            Height = itemHeight,
            Width = pnlRouteBoxes.Width,
            Location = new System.Drawing.Point(0, 0)
        };
        cb.CheckedChanged += CbRoute_CheckedChanged;
        pnlRouteBoxes.Controls.Add(cb);

        // Routes stack below the header every 25 px: the first at 25, the second at 50.
        int y = itemHeight ;
        foreach (string route in routes)
        {
            cb = new CheckBox
            {
                Name = "cbRoute" + route,
                Text = route,
                Height = itemHeight,
                Width = pnlRouteBoxes.Width,
                Location = new System.Drawing.Point(0, y)
            };
            y += itemHeight ;
            cb.CheckedChanged += CbRoute_CheckedChanged;
            pnlRouteBoxes.Controls.Add(cb);
        }
    }

    private void CbRoute_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox cb = sender as CheckBox;

        if (cb.Name == "cbRouteAll")
        {
            foreach (var controls in pnlRouteBoxes.Controls)
            {
                CheckBox c = controls as CheckBox;
                // The header is in this collection too. Setting it to its own value raises no
                // event, and route boxes never enter this branch, so there is no recursion.
                c.Checked = cb.Checked;
            }
        }
    }

    /// <summary>
    /// Gets all the checked boxes in the pnlRouteBoxes
    /// </summary>
    /// <returns>A list of all the selected routes as ints</returns>
    public List<int> GetSelectedRoutes()
    {
        List<int> selectedRoutes = new List<int>();
        foreach (CheckBox cb in pnlRouteBoxes.Controls)
        {
            // The "Select All" box and any non-numeric route text fail the parse, so they are
            // never returned.
            if (cb.Checked && int.TryParse(cb.Text, out int route))
                selectedRoutes.Add(route);
        }
        return selectedRoutes;
    }

    /// <summary>
    /// Checks if there is any selected routes
    /// </summary>
    /// <returns>True if there are no routes, and returns false if there is any</returns>
    public bool ErrorIfEmpty()
    {
        // Returns true after showing the message, so a caller stops on true.
        if (GetSelectedRoutes().Count <= 0)
        {
            MessageBox.Show("Must have at least one route selected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return true;
        }
        return false;
    }
}
