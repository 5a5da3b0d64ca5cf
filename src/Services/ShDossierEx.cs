using System;
using System.Collections.Generic;
using System.Data.Common;
using Concevis.Data.Common;
using EVSARA.Entities.Model;

namespace EVSARA.Services
{
    public class ShDossierEx : ShDossier
    {
        private bool m_bIsDalrivik;

        public ShDossierEx(bool isDalrivik)
        {
            m_bIsDalrivik = isDalrivik;
        }

        public event EventHandler ErhebungsjahrChanged;
        public event EventHandler EinkommenBetragChanged;
        public event EventHandler UePersonAdded;
        public event EventHandler<UePersonChangedEventArgs> UePersonUpdated;
        public event EventHandler UePersonDeleted;
        public event EventHandler<HhPersonChangedEventArgs> HhPersonUpdated;
        public event EventHandler HhPersonDeleted;
        public event EventHandler<ShAuszahlungMonatChangedEventArgs> ShAuszahlungMonatChanged;

        public Adresse Adresse { get; set; }
        public Antragsteller Antragsteller { get; set; }
        public AntragstellerAlbv AntragstellerAlbv { get; set; }

        public AntragstellerBedarfList AntragstellerBedarfList { get; set; }
        public AntragstellerBedarfList AntragstellerBedarfListDalrivik { get; set; }
        public AntragstellerEinkommenList AntragstellerEinkommenList { get; set; }
        public AntragstellerErwerbsitList AntragstellerErwerbsitList { get; set; }
        public UePersonList UePersonList { get; set; }
        public HhPersonList HhPersonList { get; set; }
        public List<ShMassnahme> ShMassnahmeList { get; set; }
        public ShMerkmalList ShMerkmalList { get; set; }
        public ShWbslEinkommenList ShWbslEinkommenList { get; set; }
        public ShDossierZusatzfeldList ShDossierZusatzfeldListDalrivik { get; set; }

        public Dictionary<int, CDbRow> AntragstellerBedarfeDbRow { get; set; }
        public Dictionary<int, CDbRow> AntragstellerBedarfeDalrivikDbRow { get; set; }
        public Dictionary<int, CDbRow> AntragstellerErwerbsiteDbRow { get; set; }
        public Dictionary<int, CDbRow> AuszahlungMonateDbRow { get; set; }
        public Dictionary<int, CDbRow> ShAusgabenDbRow { get; set; }
        public Dictionary<int, CDbRow> ShBedarfeDbRow { get; set; }
        public Dictionary<int, CDbRow> ShMassnahmeDbRow { get; set; }
        public Dictionary<int, CDbRow> ShMerkmalDbRow { get; set; }
        public Dictionary<int, CDbRow> ShDossierZusatzfeldDbRow { get; set; }
        public Dictionary<int, CDbRow> ShDossierZusatzfeldDalrivikDbRow { get; set; }

        public double? TotalBetragEinkommenUE { get; set; }

        public bool InitDependentEntities()
        {
            throw new NotImplementedException("ShDossierEx.InitDependentEntities");
        }

        public bool LoadDependentEntities(CDbObjectFactory dbObjectFactory, bool loadForView)
        {
            throw new NotImplementedException("ShDossierEx.LoadDependentEntities");
        }

        public bool LoadAll(CDbObjectFactory dbObjectFactory, bool loadForView)
        {
            throw new NotImplementedException("ShDossierEx.LoadAll");
        }

        public bool InsertDependentEntities(DbTransaction dbTransaction)
        {
            throw new NotImplementedException("ShDossierEx.InsertDependentEntities");
        }

        public bool UpdateDependentEntities(DbTransaction dbTransaction)
        {
            throw new NotImplementedException("ShDossierEx.UpdateDependentEntities");
        }

        public bool SaveAll(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction, bool bLoadForView, bool bFirstVersion)
        {
            throw new NotImplementedException("ShDossierEx.SaveAll");
        }

        public void SetNew()
        {
            throw new NotImplementedException("ShDossierEx.SetNew");
        }

        public void DeleteSektionVerwaltung(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            throw new NotImplementedException("ShDossierEx.DeleteSektionVerwaltung");
        }

        public void DeleteEinkommen(CDbObjectFactory dbObjectFactory, DbTransaction dbTransaction)
        {
            throw new NotImplementedException("ShDossierEx.DeleteEinkommen");
        }

        public UePersonEx AddUePersonEx()
        {
            throw new NotImplementedException("ShDossierEx.AddUePersonEx");
        }

        public HhPerson AddHhPerson()
        {
            throw new NotImplementedException("ShDossierEx.AddHhPerson");
        }

        public double CalcNettobedarf()
        {
            throw new NotImplementedException("ShDossierEx.CalcNettobedarf");
        }

        public double CalcBruttoBedarf()
        {
            throw new NotImplementedException("ShDossierEx.CalcBruttoBedarf");
        }

        public double GetEinkommenUeTotal(bool bBerSkos2005)
        {
            throw new NotImplementedException("ShDossierEx.GetEinkommenUeTotal");
        }

        public double GetTotalMIZ_SSR()
        {
            throw new NotImplementedException("ShDossierEx.GetTotalMIZ_SSR");
        }

        public double GetTotalIZU_SSR()
        {
            throw new NotImplementedException("ShDossierEx.GetTotalIZU_SSR");
        }

        public double GetTotalEFB_SSR()
        {
            throw new NotImplementedException("ShDossierEx.GetTotalEFB_SSR");
        }

        public int? GetNewShLeistungsartFromAufenthaltStatus(int? nJahr)
        {
            throw new NotImplementedException("ShDossierEx.GetNewShLeistungsartFromAufenthaltStatus");
        }

        public void SetLeistungsartWithNeubezuegerInit(int? nShLeistungsartId)
        {
            throw new NotImplementedException("ShDossierEx.SetLeistungsartWithNeubezuegerInit");
        }

        public void OnUePersonUpdated(UePersonChangedEventArgs e)
        {
            throw new NotImplementedException("ShDossierEx.OnUePersonUpdated");
        }

        public void OnUePersonDeleted(EventArgs e)
        {
            throw new NotImplementedException("ShDossierEx.OnUePersonDeleted");
        }

        public void OnHhPersonUpdated(HhPersonChangedEventArgs e)
        {
            throw new NotImplementedException("ShDossierEx.OnHhPersonUpdated");
        }

        public void OnHhPersonDeleted(EventArgs e)
        {
            throw new NotImplementedException("ShDossierEx.OnHhPersonDeleted");
        }

        public void OnEinkommenBetragChanged(EventArgs e)
        {
            throw new NotImplementedException("ShDossierEx.OnEinkommenBetragChanged");
        }
    }
}
