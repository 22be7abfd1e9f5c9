/*
 * Collapses to the height of a button docked on its top edge and grows back to a remembered open
 * height when the button is clicked, with an arrow appended to the button text for each state.
 * expandedHeight is captured when the control is created, may be set through ExpandedHeight, and
 * follows designer resizes while expanded; ApplyExpansionState writes height and arrow from
 * isExpanded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class ExpandablePanel : Panel
{
    private Button toggleButton;
    private int expandedHeight;
    private bool isExpanded = true; // Backing field
    private string buttonText = "";

    public ExpandablePanel()
    {
        this.BorderStyle = BorderStyle.FixedSingle;

        // Setup button
        toggleButton = new Button
        {
            Text = buttonText,
            Dock = DockStyle.Top,
            Height = 25,
            FlatStyle = FlatStyle.Flat
        };
        toggleButton.Click += ToggleButton_Click;

        Controls.Add(toggleButton);

        // Set minimum height without changing the actual height
        this.MinimumSize = new System.Drawing.Size(0, toggleButton.Height);
    }

    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        // If expandedHeight hasn't been set yet, save initial height
        if (expandedHeight == 0 || expandedHeight == toggleButton.Height)
        {
            // Zero or the bare button height means no usable open height is stored, so the current
            // height is kept; e.g. a panel created 200 high stores 200.
            expandedHeight = this.Height;
        }

        ApplyExpansionState(); // Apply state after handle is created
    }

    private void ToggleButton_Click(object sender, EventArgs e)
    {
        IsExpanded = !isExpanded;
    }

    private void ApplyExpansionState()
    {
        // The collapsed height equals the button height, the same floor that MinimumSize enforces.
        this.Height = isExpanded ? expandedHeight : toggleButton.Height;
        toggleButton.Text = isExpanded ? buttonText + "▼" : buttonText + "►";
    }

    [Category("Appearance")]
    [Description("The text displayed in the toggle button.")]
    public string ButtonText
    {
        get => buttonText;
        set
        {
            buttonText = value;
            if (toggleButton != null)
                toggleButton.Text = isExpanded ? buttonText + "▼" : buttonText + "►";
        }
    }

    [Category("Behavior")]
    [Description("Determines whether the panel is expanded.")]
    public bool IsExpanded
    {
        get => isExpanded;
        set
        {
            isExpanded = value;
            ApplyExpansionState();
        }
    }

    [Browsable(false)]
    public int ExpandedHeight
    {
        get => expandedHeight;
        set
        {
            // Ignore designer-provided height unless it looks valid
            if (value > toggleButton.Height)
                expandedHeight = value;
        }
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);

        // Run-time resizes leave expandedHeight alone; in the designer a resize while expanded
        // becomes the new open height.
        if (this.DesignMode)
        {
            // Update expandedHeight as user resizes the panel
            if (isExpanded)
                expandedHeight = this.Height;
        }
    }
}
