/*
 * A WPF text box that rewrites its text with CorrectArabicAlphabetic after each change while
 * enabled, and can insert a line break at the caret on Shift+Enter. Both paths assign Text, so an
 * inserted break passes through the correction as well.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CommonLib; // For extension method CorrectArabicAlphabetic

namespace SafeFarsiTextBox
{
    public class SafeFarsiTextBox : TextBox
    {
        // Dependency Properties
        public static readonly DependencyProperty AcceptEnterCommandProperty =
            DependencyProperty.Register(nameof(AcceptEnterCommand), typeof(bool), typeof(SafeFarsiTextBox), new PropertyMetadata(false));

        public static readonly DependencyProperty AcceptsShiftEnterProperty =
            DependencyProperty.Register(nameof(AcceptsShiftEnter), typeof(bool), typeof(SafeFarsiTextBox), new PropertyMetadata(false));

        // Override OnTextChanged to correct Arabic alphabetic
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);

            if (IsEnabled)
            {
                var corrected = Text.CorrectArabicAlphabetic(); // Extension from CommonLib.Extensions
                // Comparing first means the assignment below runs only when correction changed
                // something, so the re-entry it causes finds nothing left to change.
                if (corrected != Text)
                {
                    // Assigning Text moves the caret, so its position is saved first.
                    var caretIndex = SelectionStart;
                    Text = corrected;
                    // Clamped in case correction shortened the text: a caret at 10 with corrected
                    // length 8 ends at 8.
                    SelectionStart = Math.Min(caretIndex, Text.Length);
                }
            }
        }

        // Custom properties
        public bool AcceptEnterCommand
        {
            get => (bool)GetValue(AcceptEnterCommandProperty);
            set => SetValue(AcceptEnterCommandProperty, value);
        }

        public bool AcceptsShiftEnter
        {
            get => (bool)GetValue(AcceptsShiftEnterProperty);
            set => SetValue(AcceptsShiftEnterProperty, value);
        }

        // Override PreviewKeyDown for Shift+Enter handling
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Two characters are reserved for the newline, and a MaxLength of 0 means no limit;
            // with MaxLength 10 and 8 characters, 8 + 2 = 10 still fits.
            if (AcceptsShiftEnter && e.KeyboardDevice.Modifiers == ModifierKeys.Shift &&
                e.Key == Key.Return && (MaxLength == 0 || Text.Length + 2 <= MaxLength))
            {
                // Marked handled so the key isn't processed again as an ordinary Return.
                e.Handled = true;
                var startingIndex = SelectionStart;
                Text = Text.Insert(startingIndex, Environment.NewLine);
                // Places the caret just after the two inserted newline characters.
                SelectionStart = startingIndex + 2;
            }

            base.OnPreviewKeyDown(e);
        }
    }
}
