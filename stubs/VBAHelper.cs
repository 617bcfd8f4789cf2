// Stand-in for the SolviDex engine's COM macro-helper class, which these machines lack (there is no
// COM here). Callers reach it through IVBAHelper4; its dialogs have no screen, only state.
using System;

namespace SolviDex.Stubs
{
    public class VBAHelper : IVBAHelper4
    {
        bool withCancel;
        bool cancelled;

        public string Title { get; private set; }

        public bool Visible { get; private set; }

        public string Product { get; private set; }

        public void ShowCancelDialog(string bstrTitle) => Show(bstrTitle, true);

        public void ShowCancelDialogNoCancel(string bstrTitle) => Show(bstrTitle, false);

        void Show(string title, bool cancelButton)
        {
            Title = title;
            Visible = true;
            withCancel = cancelButton;
            cancelled = false;
        }

        public void HideCancelDialog() => Visible = false;

        // Plays the user's click on Cancel: it counts only while a dialog with a Cancel button is shown.
        public void PressCancel()
        {
            if (Visible && withCancel)
                cancelled = true;
        }

        public int bCancel => cancelled ? 1 : 0;

        public void DoEvents() { }

        public int IsWindowsNT => OperatingSystem.IsWindows() ? 1 : 0;

        public int GetIsVistaEaro() => 0;

        public void ShowGroupingOptionDialog(string bstrProduct) => Product = bstrProduct;
    }
}
