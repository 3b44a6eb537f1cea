// Part of the stand-in for the DevExpress WinForms suite.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A text box with the buttons of Properties.Buttons beside it; a click raises ButtonClick.</summary>
    public partial class ButtonEdit : TextEdit
    {
        /// <summary>
        /// Each visible button becomes a WinForms Button in a docked panel, rebuilt on every
        /// settings change, whereas DevExpress paints editor buttons itself without child controls.
        /// </summary>
        private readonly FlowLayoutPanel leftButtons = CreateButtonPanel(DockStyle.Left);
        private readonly FlowLayoutPanel rightButtons = CreateButtonPanel(DockStyle.Right);

        public ButtonEdit()
        {
            Controls.Add(leftButtons);
            Controls.Add(rightButtons);
            Inner.BringToFront();
        }

        public event ButtonPressedEventHandler ButtonClick;

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        /// <summary>Whether a button is drawn beside the text (a subclass whose inner control has its own drop-down arrow hides Combo buttons).</summary>
        protected virtual bool ShowsButton(EditorButton button)
        {
            return button.Visible;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (leftButtons == null)
            {
                return;
            }
            var textBox = TextBox;
            if (textBox != null)
            {
                // Any style other than Standard only makes the text read-only here, while
                // DevExpress hides the text box entirely for HideTextEditor.
                textBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
            }
            leftButtons.Controls.Clear();
            rightButtons.Controls.Clear();
            foreach (var editorButton in Properties.Buttons)
            {
                if (!ShowsButton(editorButton))
                {
                    continue;
                }
                var button = new Button
                {
                    Text = GetButtonText(editorButton),
                    Image = editorButton.Image,
                    Enabled = editorButton.Enabled,
                    Width = editorButton.Width > 0 ? editorButton.Width : 20,
                    Margin = Padding.Empty,
                    FlatStyle = FlatStyle.Flat,
                    TabStop = false,
                };
                button.FlatAppearance.BorderSize = 0;
                button.Click += (sender, e) => OnButtonClick(new ButtonPressedEventArgs(editorButton));
                (editorButton.IsLeft ? leftButtons : rightButtons).Controls.Add(button);
            }
            leftButtons.Visible = leftButtons.Controls.Count > 0;
            rightButtons.Visible = rightButtons.Controls.Count > 0;
        }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }

        private static string GetButtonText(EditorButton button)
        {
            // Predefined kinds get plain text characters here where DevExpress draws skin glyphs,
            // and a Glyph button with no Image shows its Caption instead.
            switch (button.Kind)
            {
                case ButtonPredefines.Glyph:
                    return button.Image == null ? button.Caption : string.Empty;
                case ButtonPredefines.Ellipsis:
                    return "...";
                case ButtonPredefines.Combo:
                    return "\u25BC";
                case ButtonPredefines.Plus:
                    return "+";
                case ButtonPredefines.Search:
                    return "?";
                default:
                    return button.Caption;
            }
        }

        private static FlowLayoutPanel CreateButtonPanel(DockStyle dock)
        {
            return new FlowLayoutPanel
            {
                Dock = dock,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = false,
                Margin = Padding.Empty,
                Padding = Padding.Empty,
                Visible = false,
            };
        }
    }
}
