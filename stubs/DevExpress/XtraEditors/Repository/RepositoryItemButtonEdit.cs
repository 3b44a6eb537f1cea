// Part of the stand-in for the DevExpress WinForms suite.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons.Changed += (sender, e) => OnPropertiesChanged();
        }

        public event ButtonPressedEventHandler ButtonClick;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnPropertiesChanged(); }
        }

        public override BaseEdit CreateEditor()
        {
            return new ButtonEdit();
        }

        internal void RaiseButtonClick(BaseEdit edit, ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(edit, e);
        }
    }
}
