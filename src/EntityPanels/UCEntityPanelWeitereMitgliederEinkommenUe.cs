using System;
using EVSARA.Services;

namespace EVSARA.EntityPanels
{
    public class UCEntityPanelWeitereMitgliederEinkommenUe : UCEntityPanelBase
    {
        public event EventHandler<EinkommenBetragChangedEventArgs> EinkommenBetragChanged;

        public UCEntityPanelWeitereMitgliederEinkommenUe()
        {
        }

        public void InitEntity(UePersonEx uePersonEx, int nPersonenIndex)
        {
            throw new NotImplementedException("UCEntityPanelWeitereMitgliederEinkommenUe.InitEntity");
        }

        public void InitComboboxes()
        {
            throw new NotImplementedException("UCEntityPanelWeitereMitgliederEinkommenUe.InitComboboxes");
        }

        public void CalcTotal(bool bWeitereEinkommen)
        {
            throw new NotImplementedException("UCEntityPanelWeitereMitgliederEinkommenUe.CalcTotal");
        }

        public void OnWeitereEinkommenChanged(int nWeitereEinkommen)
        {
            throw new NotImplementedException("UCEntityPanelWeitereMitgliederEinkommenUe.OnWeitereEinkommenChanged");
        }
    }
}
