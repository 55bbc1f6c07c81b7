/*
 * Provides an editor-based instruction input with bindable MaxLength, Instructions and PlaceHolder
 * values, and tells listeners when an editing session actually changed the text. When the editor
 * gains focus, the focus handler stores a snapshot of its text. When it loses focus, the unfocus
 * handler compares against that snapshot and raises OnInstructionTextChanged only if they differ,
 * so the focus handler has to run before the unfocus handler. Every text change also passes
 * through a trimming handler that keeps the editor at 200 characters or fewer.
 */
using System;

namespace TalteNor.Controls;

public partial class InstructionControl
{
    public static readonly BindableProperty MaxLengthProperty =
        BindableProperty.Create("MaxLength", typeof(int), typeof(InstructionControl), defaultValue: 2000, defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty InstructionsProperty =
        BindableProperty.Create("Instructions", typeof(string), typeof(InstructionControl), defaultValue: "", defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty PlaceHolderProperty =
        BindableProperty.Create("PlaceHolder", typeof(string), typeof(InstructionControl),
            defaultValue: "Add comments for special instructions or to communicate food allergens or intolerances. 200 characters max.",
            defaultBindingMode: BindingMode.OneWay);

    public event EventHandler OnInstructionTextChanged;

    public InstructionControl()
    {
        InitializeComponent();
        // The editor's bindings resolve against this control's own bindable properties instead of
        // any inherited page context.
        TxtEditor.BindingContext = this;

        _currentText = "";
    }

    public int MaxLength
    {
        get { return (int)GetValue(MaxLengthProperty); }
        set { SetValue(MaxLengthProperty, value); }
    }

    public string Instructions
    {
        get { return (string)GetValue(InstructionsProperty); }
        set { SetValue(InstructionsProperty, value); }
    }

    public string PlaceHolder
    {
        get { return (string)GetValue(PlaceHolderProperty); }
        set { SetValue(PlaceHolderProperty, value); }
    }

    private string _currentText = "";

    private void TxtEditor_OnUnfocused(object sender, FocusEventArgs e)
    {
        try
        {
            // Plain string equality is used, so typing and then deleting back to the original text
            // raises no event.
            if (TxtEditor.Text != this._currentText)
            {
                OnInstructionTextChanged?.Invoke(this, new EventArgs());
            }
        }
        catch { }
    }

    private void TxtEditor_OnFocused(object sender, FocusEventArgs e)
    {
        try
        {
            // The snapshot is taken once per focus, so the unfocus comparison covers the whole
            // editing session.
            _currentText = TxtEditor.Text;
        }
        catch {}
    }

    private void TxtEditor_TextChanged(object sender, TextChangedEventArgs e)
    {
        try
        {
            string currentText = TxtEditor.Text;

            // The null guard skips empty editors, and text is trimmed only once it is longer than
            // 200 characters.
            if (currentText != null && currentText.Length > 200)
            {
                // Only the last character is dropped. For a 205-character paste, assigning Text
                // raises TextChanged again, and each pass removes one more character until 200
                // remain.
                currentText = currentText.Remove(currentText.Length - 1);
                TxtEditor.Text = currentText;
            }
        }
        catch { }
    }
}
