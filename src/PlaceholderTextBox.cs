/*
 * Shows the placeholder in placeholderColor while the box holds no real input, clearing it when
 * focus arrives and restoring it when focus leaves. isPlaceholderActive records whether Text
 * currently holds the placeholder rather than typed input; isLocked is raised while the class
 * rewrites Text and lowered afterward, and is exposed through IsLocked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public class PlaceholderTextBox : TextBox
{
    private string placeholder = string.Empty;
    private Color placeholderColor = SystemColors.GrayText;
    private Color defaultTextColor = SystemColors.WindowText;
    private bool isPlaceholderActive = true;
    private bool isLocked = false;

    [System.ComponentModel.Category("Appearance")]
    [System.ComponentModel.Description("The placeholder text displayed when the TextBox is empty.")]
    public string Placeholder
    {
        get => placeholder;
        set
        {
            isLocked = true;
            if (isPlaceholderActive) Text = string.Empty; // The old placeholder is no input
            placeholder = value;
            ShowPlaceholder();
        }
    }

    [System.ComponentModel.Category("Appearance")]
    [System.ComponentModel.Description("The color of the placeholder text.")]
    public Color PlaceholderColor
    {
        get => placeholderColor;
        set
        {
            placeholderColor = value;
            if (isPlaceholderActive)
            {
                // Only a showing placeholder is recolored at once; typed text keeps
                // defaultTextColor.
                ForeColor = placeholderColor;
            }
        }
    }

    [System.ComponentModel.Category("Behavior")]
    [System.ComponentModel.Description("Determines if the TextBox should trigger OnTextChanged.")]
    public bool IsLocked
    {
        get { return isLocked; }
        set { isLocked = value; }
    }

    public PlaceholderTextBox()
    {
        // Attach event handlers
        GotFocus += RemovePlaceholder;
        // LostFocus needs the (sender, e) overload, which just forwards to the parameterless
        // ShowPlaceholder.
        LostFocus += ShowPlaceholder;

        // Initialize the placeholder
        ShowPlaceholder();
    }

    private void RemovePlaceholder(object sender, EventArgs e)
    {
        isLocked = true;
        if (isPlaceholderActive)
        {
            // Typed text survives focus because this branch only runs while the placeholder shows.
            isPlaceholderActive = false;
            Text = string.Empty;
            ForeColor = defaultTextColor;
        }
        isLocked = false;
    }

    public void ShowPlaceholder(object sender, EventArgs e)
    {
        ShowPlaceholder();
    }

    public void ShowPlaceholder()
    {
        isLocked = true;
        if (string.IsNullOrWhiteSpace(Text) || (isPlaceholderActive && Text == placeholder)) // the placeholder shown is no input
        {
            // Whitespace counts as empty, so e.g. three spaces are replaced by the placeholder.
            isPlaceholderActive = true;
            Text = placeholder;
            ForeColor = placeholderColor;
        }
        else
        {
            // Anything else stays as typed in the normal color, even text equal to the placeholder
            // once the flag is off.
            isPlaceholderActive = false;
            ForeColor = defaultTextColor;
        }
        isLocked = false;
    }
}
