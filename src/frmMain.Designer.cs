namespace Application_Configurator
{
    using System;
    using System.IO;

    /// <summary>
    /// Main Application Form
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        // --- the wizard pages --------------------------------------------------------
        private const int WizardPageIntro = 0;
        private const int WizardPageLoadXML = 1;
        private const int WizardPageImportCSV = 2;
        private const int WizardPageEdit = 3;
        private const int WizardPageSaveXML = 4;
        private const int WizardPageExportCSV = 5;
        private const int WizardPageEnd = 6;

        // --- the language dataset -------------------------------------------------
        private readonly Lookup dsLanguages = new Lookup();

        // --- the document types dataset ----------------------------------------------------
        private readonly Lookup dsDocGroups = new Lookup();

        // --- internal private members ------------------------------------------
        private bool _bDirty = false;
        private string _strLogFilePath = string.Empty;
        private ProductType _prodType = ProductType.Empty;
        private System.Diagnostics.TextWriterTraceListener traceLogWriter = null;
        private string _logFile;

        // --- designer components ------------------------------------------
        private System.ComponentModel.IContainer components;
        private CustomItems.DataStore dsConfig;
        private CustomItems.UnitsEtc.UnitsPressure uPressure;
        private CustomItems.UnitsEtc.UnitsTemperature uTemperature;
        private CustomItems.UnitsEtc.UnitsDensity uDensity;
        private CustomItems.UnitsEtc.UnitsFlow uFlow;
        private CustomItems.UnitsEtc.UnitsLength uLength;
        private CustomItems.UnitsEtc.UnitsVelocity uVelocity;
        private CustomItems.UnitsEtc.QuickHelp dsHelp;
        private CustomItems.UnitsEtc.SteamTable dsWaterSteam;
        private CustomItems.UnitsEtc.SupportedFluids dsFluids;
        private CustomItems.UnitsEtc.TextStrings dsTxtStrs;
        private DevComponents.DotNetBar.Controls.ProgressBarX prgBarLoadXML;
        private CustomItems.UnitsEtc.UnitsDP uDiffPress;
        private CustomItems.UnitsEtc.UnitsViscosity uViscosity;
        private SolveDPPlugIn.BusinessRulesAndLogic dsBusinessRulesAndLogic;
        private CustomItems.UnitsEtc.UnitsMass uMass;
        private CustomItems.UnitsEtc.SaturatedSteam dsSatSteam;
        private CustomItems.UnitsEtc.ListsAndSettings dsListsAndSettings;
        private DevComponents.DotNetBar.Wizard wizardConfig;
        private DevComponents.DotNetBar.WizardPage wizardIntro;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.WizardPage wizardLoadConfigXML;
        private DevComponents.DotNetBar.WizardPage wizardImportCSV;
        private DevComponents.DotNetBar.WizardPage wizardEdit;
        private DevComponents.DotNetBar.WizardPage wizardSaveConfigXML;
        private DevComponents.DotNetBar.WizardPage wizardExportCSV;
        private DevComponents.DotNetBar.TabControl tabContents;
        private DevComponents.DotNetBar.TabControlPanel tcpGrid;
        private System.Windows.Forms.DataGridView gridView;
        private System.Windows.Forms.Panel pnlGrid;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLanguage;
        private DevComponents.Editors.ComboItem cmbDataEnglishUK;
        private DevComponents.Editors.ComboItem cmbDataEnglishUS;
        private DevComponents.Editors.ComboItem cmbDataFrench;
        private DevComponents.Editors.ComboItem cmbDataGerman;
        private DevComponents.Editors.ComboItem cmbDataSpanish;
        private DevComponents.Editors.ComboItem cmbDataRussian;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGridSolveDP;
        private DevComponents.Editors.ComboItem cmbDataTxtStrings;
        private DevComponents.Editors.ComboItem cmbDataUnitsDensity;
        private DevComponents.Editors.ComboItem cmbDataUnitsFlow;
        private DevComponents.Editors.ComboItem cmbDataUnitsLength;
        private DevComponents.Editors.ComboItem cmbDataUnitsPressure;
        private DevComponents.Editors.ComboItem cmbDataUnitsDP;
        private DevComponents.Editors.ComboItem cmbDataUnitsTemperature;
        private DevComponents.Editors.ComboItem cmbDataUnitsVelocity;
        private DevComponents.Editors.ComboItem cmbDataUnitsViscosity;
        private DevComponents.Editors.ComboItem cmbDataUnitsMass;
        private DevComponents.Editors.ComboItem cmbDataSaturatedSteamTable;
        private DevComponents.Editors.ComboItem cmbDataSteamTableHeader;
        private DevComponents.Editors.ComboItem cmbDataSteamTableData;
        private DevComponents.Editors.ComboItem cmbDataPipeSizes;
        private DevComponents.Editors.ComboItem cmbDataFluidCat;
        private DevComponents.Editors.ComboItem cmbDataFluidLibrary;
        private DevComponents.Editors.ComboItem cmbDataProduct;
        private DevComponents.DotNetBar.TabItem tabGrid;
        private DevComponents.DotNetBar.TabControlPanel tcpTemplates;
        private System.Windows.Forms.DataGridView gridTemplates;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlDocButtons;
        private DevComponents.DotNetBar.ButtonX btnDocDelete;
        private DevComponents.DotNetBar.ButtonX btnDocSave;
        private DevComponents.DotNetBar.ButtonX btnDocLoad;
        private DevComponents.DotNetBar.ButtonX btnDocEdit;
        private DevComponents.DotNetBar.ButtonItem btnDocCreate;
        private DevComponents.DotNetBar.TabItem tabTemplates;
        private DevComponents.DotNetBar.TabItem tabGADrawings;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProgressLoadXML;
        private DevComponents.DotNetBar.ButtonX btnLoadTorbarXML;
        private DevComponents.DotNetBar.ButtonX btnLoadOrificeXML;
        private DevComponents.DotNetBar.ButtonX btnLoadStackCalcXML;
        private DevComponents.DotNetBar.ButtonX btnLoadCompactXML;
        private DevComponents.DotNetBar.ButtonX btnLoadApplConfigXML;
        private DevComponents.DotNetBar.ButtonX btnImportRestrictionCSV;
        private DevComponents.DotNetBar.ButtonX btnImportOrificeCSV;
        private DevComponents.DotNetBar.ButtonX btnImportStackCalcCSV;
        private DevComponents.DotNetBar.ButtonX btnImportCompactCSV;
        private DevComponents.DotNetBar.ButtonX btnImportApplConfigCSV;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProgressImportCSV;
        private DevComponents.DotNetBar.Controls.ProgressBarX prgBarImportCSV;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProgressSaveXML;
        private DevComponents.DotNetBar.Controls.ProgressBarX prgBarSaveXML;
        private DevComponents.DotNetBar.ButtonX btnSaveApplConfigXML;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProgressExportCSV;
        private DevComponents.DotNetBar.Controls.ProgressBarX prgBarExportCSV;
        private DevComponents.DotNetBar.ButtonX btnExportApplConfigCSV;
        private CustomItems.UnitsEtc.UnitsParticulate uParticulate;
        private CustomItems.UnitsEtc.WaterVapour dsWaterVapour;
        private CustomItems.UnitsEtc.PipeSizes dsPipeSizes;
        private DevComponents.DotNetBar.WizardPage wizardEnd;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btnCreateDir;
        private DevComponents.DotNetBar.LabelX lblwyUpdateVersion;
        private DevComponents.DotNetBar.ButtonX btnRunwyBuild;
        private UtilityForms.SAPConfigX dsSAP;
        private UtilityForms.DPFlowProductFamilies dsDPFlowProducts;
        private UtilityForms.TemplateDocuments dsTemplates;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGridTorbar;
        private DevComponents.Editors.ComboItem cmbTorbarDesignData;
        private DevComponents.Editors.ComboItem cmbTorbarMaxDP;
        private DevComponents.Editors.ComboItem cmbTorbarKFactor;
        private DevComponents.Editors.ComboItem cmbTorbarSAPProduct;
        private DevComponents.Editors.ComboItem cmbTorbarSAPGroup;
        private DevComponents.Editors.ComboItem cmbTorbarSAPItem;
        private DevComponents.Editors.ComboItem cmbTorbarBusinessRules;
        private DevComponents.Editors.ComboItem cmbTorbarBusinessLogic;
        private DevComponents.Editors.ComboItem cmbTorbarHelpItems;
        private DevComponents.Editors.ComboItem cmbTorbarLists;
        private DevComponents.Editors.ComboItem cmbTorbarSettings;
        private DevComponents.Editors.ComboItem cmbTorbarHTMLTemplates;
        private DevComponents.Editors.ComboItem cmbDataListItems;
        private DevComponents.Editors.ComboItem cmbDataSettings;
        private DevComponents.DotNetBar.TabControlPanel tcpBusinessRules;
        private DevComponents.DotNetBar.TabItem tabBusinessRules;
        private CustomItems.UnitsEtc.MaterialData dsMaterials;
        private DevComponents.Editors.ComboItem cmbDataMaterial;
        private DevComponents.Editors.ComboItem cmbDataMaterialCofE;
        private DevComponents.Editors.ComboItem cmbDataMaterialModE;
        private DevComponents.DotNetBar.ButtonX btnLoadVenturiXML;
        private DevComponents.DotNetBar.ButtonX btnLoadWedgeXML;
        private DevComponents.DotNetBar.ButtonX btnLoadRestrictionXML;
        private DevComponents.DotNetBar.ButtonX btnImportWedgeCSV;
        private DevComponents.DotNetBar.ButtonX btnImportTorbarCSV;
        private DevComponents.DotNetBar.ButtonX btnImportVenturiCSV;
        private DevComponents.DotNetBar.ButtonX btnSaveWedgeXML;
        private DevComponents.DotNetBar.ButtonX btnSaveTorbarXML;
        private DevComponents.DotNetBar.ButtonX btnSaveVenturiXML;
        private DevComponents.DotNetBar.ButtonX btnSaveStackCalcXML;
        private DevComponents.DotNetBar.ButtonX btnSaveRestrictionXML;
        private DevComponents.DotNetBar.ButtonX btnSaveOrificeXML;
        private DevComponents.DotNetBar.ButtonX btnSaveCompactXML;
        private DevComponents.DotNetBar.ButtonX btnExportWedgeCSV;
        private DevComponents.DotNetBar.ButtonX btnExportTorbarCSV;
        private DevComponents.DotNetBar.ButtonX btnExportVenturiCSV;
        private DevComponents.DotNetBar.ButtonX btnExportStackCalcCSV;
        private DevComponents.DotNetBar.ButtonX btnExportRestrictionCSV;
        private DevComponents.DotNetBar.ButtonX btnExportOrificeCSV;
        private DevComponents.DotNetBar.ButtonX btnExportCompactCSV;
        private SolveDPPlugIn.OrificeBase.OrificeDesignData dsOrificeData;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGridOrifice;
        private DevComponents.Editors.ComboItem cmbOrificeProduct;
        private DevComponents.Editors.ComboItem cmbOrificeSAPGroup;
        private DevComponents.Editors.ComboItem cmbOrificeSAPItem;
        private DevComponents.Editors.ComboItem cmbOrificeHTMLTemplates;
        private DevComponents.Editors.ComboItem cmbOrificeData;
        private DevComponents.Editors.ComboItem cmbOrificeLists;
        private DevComponents.Editors.ComboItem cmbOrificeSettings;
        private DevComponents.Editors.ComboItem cmbVersionHistory;
        private UtilityForms.UserData dsUserData;
        private System.Windows.Forms.OpenFileDialog ofProbeData;
        private CustomItems.UnitsEtc.FlangeSizes dsFlangeSizes;
        private DevComponents.Editors.ComboItem cmbDataFlangeSizes;
        private DevComponents.Editors.ComboItem cmbOrificeBusinessRules;
        private System.Windows.Forms.DataGridView gridBusinessRules;
        private System.Windows.Forms.Panel pnlBusinessRules;
        private System.Windows.Forms.DataGridViewTextBoxColumn Notes;
        private System.Windows.Forms.DataGridViewTextBoxColumn ruleTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn expressionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shortNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn textStringDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn computeDataGridViewCheckBoxColumn;
        private DevComponents.Editors.ComboItem cmbOrificeBusinessLogic;
        private SolveDPPlugIn.Wedge.WedgeDesignData dsWedgeData;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGridWedge;
        private DevComponents.Editors.ComboItem cmbWedgeDesignData;
        private DevComponents.Editors.ComboItem cmbWedgeSAPProduct;
        private DevComponents.Editors.ComboItem cmbWedgeSAPGroup;
        private DevComponents.Editors.ComboItem cmbWedgeSAPItems;
        private DevComponents.Editors.ComboItem cmbWedgeBusinessRules;
        private DevComponents.Editors.ComboItem cmbWedgeBusinessLogic;
        private DevComponents.Editors.ComboItem cmbWedgeLists;
        private DevComponents.Editors.ComboItem cmbWedgeSettings;
        private DevComponents.Editors.ComboItem cmbWedgeHTMLTemplates;
        private DevComponents.Editors.ComboItem cmbWedgeHelpItems;
        private DevComponents.Editors.ComboItem cmbOrificeHelpItems;
        private SolveDPPlugIn.Torbar.TorbarDesignData dsTorbarData;
        private DevComponents.Editors.ComboItem cmbTorbarIsoValveData;
        private DevComponents.Editors.ComboItem cmbTorbarStandoffData;
        private DevComponents.Editors.ComboItem cmbTorbarLengthAndMass;
        private SolveDPPlugIn.RestrictionOrifice.RestrictionDesignData dsRestrictionData;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGridRestriction;
        private DevComponents.Editors.ComboItem cmbRestrictionDesignGPF;
        private DevComponents.Editors.ComboItem cmbRestrictionSAPProduct;
        private DevComponents.Editors.ComboItem cmbRestrictionSAPGroup;
        private DevComponents.Editors.ComboItem cmbRestrictionSAPPart;
        private DevComponents.Editors.ComboItem cmbRestrictionBusinessRules;
        private DevComponents.Editors.ComboItem cmbRestrictionBusinessLogic;
        private DevComponents.Editors.ComboItem cmbRestrictionHelpItems;
        private DevComponents.Editors.ComboItem cmbRestrictionLists;
        private DevComponents.Editors.ComboItem cmbRestrictionSettings;
        private DevComponents.Editors.ComboItem cmbRestrictionHTMLTemplates;
        private DevComponents.Editors.ComboItem cmbRestrictionDesignPT;
        private DevComponents.Editors.ComboItem cmbRestrictionDesignJT;
        private DevComponents.Editors.ComboItem cmbRestrictionDesignNL;
        private DevComponents.Editors.ComboItem cmbRestrictionDesignNG;
        private DevComponents.Editors.ComboItem cmbRestrictionDesignHT;
        private DevComponents.DotNetBar.ButtonX btnLoadNozzleXML;
        private DevComponents.DotNetBar.ButtonX btnImportNozzleCSV;
        private DevComponents.DotNetBar.ButtonX btnSaveNozzleXML;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGridCompact;
        private DevComponents.Editors.ComboItem cmbCompactMasterIOMasterData;
        private DevComponents.Editors.ComboItem cmbCompactMasterOriMasterData;
        private DevComponents.Editors.ComboItem cmbCompactMasterPitoMasterData;
        private DevComponents.Editors.ComboItem cmbCompactMasterWedgeMasterData;
        private DevComponents.Editors.ComboItem cmbCompactMasterKFactorsTorbar;
        private DevComponents.Editors.ComboItem cmbCompactMasterSAPProduct;
        private DevComponents.Editors.ComboItem cmbCompactMasterSAPGroup;
        private DevComponents.Editors.ComboItem cmbCompactMasterSAPData;
        private DevComponents.Editors.ComboItem cmbCompactMasterBusinessRules;
        private DevComponents.Editors.ComboItem cmbCompactMasterBusinessLogic;
        private DevComponents.Editors.ComboItem cmbCompactMasterHelpItems;
        private DevComponents.Editors.ComboItem cmbCompactMasterLists;
        private DevComponents.Editors.ComboItem cmbCompactMasterSettings;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGridStackCalc;
        private DevComponents.Editors.ComboItem cmbStackCalcFPD580;
        private DevComponents.Editors.ComboItem cmbStackCalcKFactors;
        private DevComponents.Editors.ComboItem cmbStackCalcMaxDP;
        private DevComponents.Editors.ComboItem cmbStackCalcSAPProducts;
        private DevComponents.Editors.ComboItem cmbStackCalcSAPGroups;
        private DevComponents.Editors.ComboItem cmbStackCalcSAPItems;
        private DevComponents.Editors.ComboItem cmbStackCalcBusinessRules;
        private DevComponents.Editors.ComboItem cmbStackCalcBusinessLogic;
        private DevComponents.Editors.ComboItem cmbStackCalcHelpItems;
        private DevComponents.Editors.ComboItem cmbStackCalcLists;
        private DevComponents.Editors.ComboItem cmbStackCalcSettings;
        private DevComponents.Editors.ComboItem cmbStackCalcHTMLTemplates;
        private DevComponents.DotNetBar.ButtonX btnExportNozzleCSV;
        private SolveDPPlugIn.CompactMaster.CompactMasterDesignData dsCompactMasterData;
        private DevComponents.Editors.ComboItem cmbCompactMasterMaxDPTorbar;
        private DevComponents.Editors.ComboItem cmbCompactMasterKFactorsCompactMaster;
        private DevComponents.Editors.ComboItem cmbCompactMasterRecoveryPercentage;
        private DevComponents.Editors.ComboItem cmbCompactMasterHTMLTemplates;
        private SolveDPPlugIn.StackCalc.StackCalcDesignData dsStackCalcData;
        private DevComponents.DotNetBar.ButtonX btnLoadMeterRunsXML;
        private DevComponents.DotNetBar.ButtonX btnLoadCarriersXML;
        private DevComponents.DotNetBar.ButtonX btnImportMeterRunsCSV;
        private DevComponents.DotNetBar.ButtonX btnImportCarriersCSV;
        private DevComponents.DotNetBar.ButtonX btnSaveMeterRunsXML;
        private DevComponents.DotNetBar.ButtonX btnSaveCarriersXML;
        private DevComponents.DotNetBar.ButtonX btnExportMeterRunsCSV;
        private DevComponents.DotNetBar.ButtonX btnExportCarriersCSV;
        private SolveDPPlugIn.OrificeBase.OrificeDesignData dsCarrierData;
        private SolveDPPlugIn.OrificeBase.OrificeDesignData dsMeterRunsData;
        private SolveDPPlugIn.Nozzle.NozzleDesignData dsNozzleData;
        private SolveDPPlugIn.Venturi.VenturiDesignData dsVenturiData;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGridCarriers;
        private DevComponents.Editors.ComboItem cmbCarrierData;
        private DevComponents.Editors.ComboItem cmbCarrierProduct;
        private DevComponents.Editors.ComboItem cmbCarrierSAPGroup;
        private DevComponents.Editors.ComboItem cmbCarrierSAPItem;
        private DevComponents.Editors.ComboItem cmbCarrierBusinessRules;
        private DevComponents.Editors.ComboItem cmbCarrierBusinessLogic;
        private DevComponents.Editors.ComboItem cmbCarrierHelpItems;
        private DevComponents.Editors.ComboItem cmbCarrierLists;
        private DevComponents.Editors.ComboItem cmbCarrierSettings;
        private DevComponents.Editors.ComboItem cmbCarrierHTMLTemplates;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGridMeterRuns;
        private DevComponents.Editors.ComboItem cmbMeterRunsData;
        private DevComponents.Editors.ComboItem cmbMeterRunsProduct;
        private DevComponents.Editors.ComboItem cmbMeterRunsSAPGroup;
        private DevComponents.Editors.ComboItem cmbMeterRunsSAPItem;
        private DevComponents.Editors.ComboItem cmbMeterRunsBusinessRules;
        private DevComponents.Editors.ComboItem cmbMeterRunsBusinessLogic;
        private DevComponents.Editors.ComboItem cmbMeterRunsHelpItems;
        private DevComponents.Editors.ComboItem cmbMeterRunsLists;
        private DevComponents.Editors.ComboItem cmbMeterRunsSettings;
        private DevComponents.Editors.ComboItem cmbMeterRunsHTMLTemplates;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGridVenturi;
        private DevComponents.Editors.ComboItem cmbVenturiSAPProduct;
        private DevComponents.Editors.ComboItem cmbVenturiSAPGroup;
        private DevComponents.Editors.ComboItem cmbVenturiSAPItem;
        private DevComponents.Editors.ComboItem cmbVenturiBusinessRules;
        private DevComponents.Editors.ComboItem cmbVenturiBusinessLogic;
        private DevComponents.Editors.ComboItem cmbVenturiHelpItems;
        private DevComponents.Editors.ComboItem cmbVenturiLists;
        private DevComponents.Editors.ComboItem cmbVenturiSettings;
        private DevComponents.Editors.ComboItem cmbVenturiHTML;
        private DevComponents.Editors.ComboItem cmbVenturiDataC;
        private DevComponents.Editors.ComboItem cmbVenturiDataF;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGridNozzle;
        private DevComponents.Editors.ComboItem cmbNozzleSAPProduct;
        private DevComponents.Editors.ComboItem cmbNozzleSAPGroup;
        private DevComponents.Editors.ComboItem cmbNozzleSAPItem;
        private DevComponents.Editors.ComboItem cmbNozzleBusinessRules;
        private DevComponents.Editors.ComboItem cmbNozzleBusinessLogic;
        private DevComponents.Editors.ComboItem cmbNozzleHelpItems;
        private DevComponents.Editors.ComboItem cmbNozzleLists;
        private DevComponents.Editors.ComboItem cmbNozzleSettings;
        private DevComponents.Editors.ComboItem cmbNozzleHTML;
        private SolveDPPlugIn.OrificeCarriers.FPD175DesignData dsFPD175Data;
        private DevComponents.Editors.ComboItem cmbCarrierFPD175Data;
        private DevComponents.Editors.ComboItem cmbFPD175RecoveryPercentage;
        private DevComponents.Editors.ComboItem cmbTorbarIDtoLineSize;
        private System.Windows.Forms.DataGridViewComboBoxColumn docGroupColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValidForValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn docLCIDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docDateCreatedColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pKDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docTitleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn docTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn compressedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateModifiedDataGridViewTextBoxColumn;
        private DevComponents.DotNetBar.ButtonX btnLoadPurgeMeterXML;
        private DevComponents.DotNetBar.ButtonX btnImportPurgeMeterCSV;
        private DevComponents.DotNetBar.ButtonX btnSavePurgeMeterXML;
        private DevComponents.DotNetBar.ButtonX btnExportPurgeMeterCSV;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGridPurgeMeter;
        private DevComponents.Editors.ComboItem cmbItPMSAPProduct;
        private DevComponents.Editors.ComboItem cmbItPMSAPGroup;
        private DevComponents.Editors.ComboItem cmbItPMSAPData;
        private DevComponents.Editors.ComboItem cmbItPMBusinessRules;
        private DevComponents.Editors.ComboItem cmbItPMBusinessLogic;
        private DevComponents.Editors.ComboItem cmbItPMHelp;
        private DevComponents.Editors.ComboItem cmbItPMLists;
        private DevComponents.Editors.ComboItem cmbItPMSettings;
        private DevComponents.Editors.ComboItem cmbItPMHTMLTemplates;
        private SolveDPPlugIn.PurgeMeter.PurgeMeterDesignData dsPurgeMeterData;
        private DevComponents.Editors.ComboItem cmbItPMSAPTable3d;
        private DevComponents.Editors.ComboItem cmbTorbarSAPTable3d;
        private DevComponents.Editors.ComboItem cmbNozzleSAPTable3d;
        private DevComponents.Editors.ComboItem cmbVenturiSAPTable3d;
        private DevComponents.Editors.ComboItem cmbMeterRunsSAPTable3d;
        private DevComponents.Editors.ComboItem cmbCompactMasterSAPTable3d;
        private DevComponents.Editors.ComboItem cmbStackCalcSAPTable3d;
        private DevComponents.Editors.ComboItem cmbRestrictionSAPTable3d;
        private DevComponents.Editors.ComboItem cmbWedgeSAPTable3d;
        private DevComponents.Editors.ComboItem cmbOrificeSAPTable3d;
        private DevComponents.Editors.ComboItem cmbCarrierSAPTable3d;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dsConfig = new CustomItems.DataStore();
            this.uPressure = new CustomItems.UnitsEtc.UnitsPressure();
            this.uTemperature = new CustomItems.UnitsEtc.UnitsTemperature();
            this.uDensity = new CustomItems.UnitsEtc.UnitsDensity();
            this.uFlow = new CustomItems.UnitsEtc.UnitsFlow();
            this.uLength = new CustomItems.UnitsEtc.UnitsLength();
            this.uVelocity = new CustomItems.UnitsEtc.UnitsVelocity();
            this.dsHelp = new CustomItems.UnitsEtc.QuickHelp();
            this.dsWaterSteam = new CustomItems.UnitsEtc.SteamTable();
            this.dsFluids = new CustomItems.UnitsEtc.SupportedFluids();
            this.dsTxtStrs = new CustomItems.UnitsEtc.TextStrings();
            this.prgBarLoadXML = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.uDiffPress = new CustomItems.UnitsEtc.UnitsDP();
            this.uViscosity = new CustomItems.UnitsEtc.UnitsViscosity();
            this.dsBusinessRulesAndLogic = new SolveDPPlugIn.BusinessRulesAndLogic();
            this.uMass = new CustomItems.UnitsEtc.UnitsMass();
            this.dsSatSteam = new CustomItems.UnitsEtc.SaturatedSteam();
            this.dsListsAndSettings = new CustomItems.UnitsEtc.ListsAndSettings();
            this.wizardConfig = new DevComponents.DotNetBar.Wizard();
            this.wizardIntro = new DevComponents.DotNetBar.WizardPage();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.wizardLoadConfigXML = new DevComponents.DotNetBar.WizardPage();
            this.wizardImportCSV = new DevComponents.DotNetBar.WizardPage();
            this.wizardEdit = new DevComponents.DotNetBar.WizardPage();
            this.wizardSaveConfigXML = new DevComponents.DotNetBar.WizardPage();
            this.wizardExportCSV = new DevComponents.DotNetBar.WizardPage();
            this.tabContents = new DevComponents.DotNetBar.TabControl();
            this.tcpGrid = new DevComponents.DotNetBar.TabControlPanel();
            this.gridView = new System.Windows.Forms.DataGridView();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.cmbLanguage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbDataEnglishUK = new DevComponents.Editors.ComboItem();
            this.cmbDataEnglishUS = new DevComponents.Editors.ComboItem();
            this.cmbDataFrench = new DevComponents.Editors.ComboItem();
            this.cmbDataGerman = new DevComponents.Editors.ComboItem();
            this.cmbDataSpanish = new DevComponents.Editors.ComboItem();
            this.cmbDataRussian = new DevComponents.Editors.ComboItem();
            this.cmbGridSolveDP = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbDataTxtStrings = new DevComponents.Editors.ComboItem();
            this.cmbDataUnitsDensity = new DevComponents.Editors.ComboItem();
            this.cmbDataUnitsFlow = new DevComponents.Editors.ComboItem();
            this.cmbDataUnitsLength = new DevComponents.Editors.ComboItem();
            this.cmbDataUnitsPressure = new DevComponents.Editors.ComboItem();
            this.cmbDataUnitsDP = new DevComponents.Editors.ComboItem();
            this.cmbDataUnitsTemperature = new DevComponents.Editors.ComboItem();
            this.cmbDataUnitsVelocity = new DevComponents.Editors.ComboItem();
            this.cmbDataUnitsViscosity = new DevComponents.Editors.ComboItem();
            this.cmbDataUnitsMass = new DevComponents.Editors.ComboItem();
            this.cmbDataSaturatedSteamTable = new DevComponents.Editors.ComboItem();
            this.cmbDataSteamTableHeader = new DevComponents.Editors.ComboItem();
            this.cmbDataSteamTableData = new DevComponents.Editors.ComboItem();
            this.cmbDataPipeSizes = new DevComponents.Editors.ComboItem();
            this.cmbDataFluidCat = new DevComponents.Editors.ComboItem();
            this.cmbDataFluidLibrary = new DevComponents.Editors.ComboItem();
            this.cmbDataProduct = new DevComponents.Editors.ComboItem();
            this.tabGrid = new DevComponents.DotNetBar.TabItem();
            this.tcpTemplates = new DevComponents.DotNetBar.TabControlPanel();
            this.gridTemplates = new System.Windows.Forms.DataGridView();
            this.pnlDocButtons = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnDocDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnDocSave = new DevComponents.DotNetBar.ButtonX();
            this.btnDocLoad = new DevComponents.DotNetBar.ButtonX();
            this.btnDocEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnDocCreate = new DevComponents.DotNetBar.ButtonItem();
            this.tabTemplates = new DevComponents.DotNetBar.TabItem();
            this.tabGADrawings = new DevComponents.DotNetBar.TabItem();
            this.txtProgressLoadXML = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnLoadTorbarXML = new DevComponents.DotNetBar.ButtonX();
            this.btnLoadOrificeXML = new DevComponents.DotNetBar.ButtonX();
            this.btnLoadStackCalcXML = new DevComponents.DotNetBar.ButtonX();
            this.btnLoadCompactXML = new DevComponents.DotNetBar.ButtonX();
            this.btnLoadApplConfigXML = new DevComponents.DotNetBar.ButtonX();
            this.btnImportRestrictionCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnImportOrificeCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnImportStackCalcCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnImportCompactCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnImportApplConfigCSV = new DevComponents.DotNetBar.ButtonX();
            this.txtProgressImportCSV = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.prgBarImportCSV = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.txtProgressSaveXML = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.prgBarSaveXML = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btnSaveApplConfigXML = new DevComponents.DotNetBar.ButtonX();
            this.txtProgressExportCSV = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.prgBarExportCSV = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btnExportApplConfigCSV = new DevComponents.DotNetBar.ButtonX();
            this.uParticulate = new CustomItems.UnitsEtc.UnitsParticulate();
            this.dsWaterVapour = new CustomItems.UnitsEtc.WaterVapour();
            this.dsPipeSizes = new CustomItems.UnitsEtc.PipeSizes();
            this.wizardEnd = new DevComponents.DotNetBar.WizardPage();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnCreateDir = new DevComponents.DotNetBar.ButtonX();
            this.lblwyUpdateVersion = new DevComponents.DotNetBar.LabelX();
            this.btnRunwyBuild = new DevComponents.DotNetBar.ButtonX();
            this.dsSAP = new UtilityForms.SAPConfigX();
            this.dsDPFlowProducts = new UtilityForms.DPFlowProductFamilies();
            this.dsTemplates = new UtilityForms.TemplateDocuments();
            this.cmbGridTorbar = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbTorbarDesignData = new DevComponents.Editors.ComboItem();
            this.cmbTorbarMaxDP = new DevComponents.Editors.ComboItem();
            this.cmbTorbarKFactor = new DevComponents.Editors.ComboItem();
            this.cmbTorbarSAPProduct = new DevComponents.Editors.ComboItem();
            this.cmbTorbarSAPGroup = new DevComponents.Editors.ComboItem();
            this.cmbTorbarSAPItem = new DevComponents.Editors.ComboItem();
            this.cmbTorbarBusinessRules = new DevComponents.Editors.ComboItem();
            this.cmbTorbarBusinessLogic = new DevComponents.Editors.ComboItem();
            this.cmbTorbarHelpItems = new DevComponents.Editors.ComboItem();
            this.cmbTorbarLists = new DevComponents.Editors.ComboItem();
            this.cmbTorbarSettings = new DevComponents.Editors.ComboItem();
            this.cmbTorbarHTMLTemplates = new DevComponents.Editors.ComboItem();
            this.cmbDataListItems = new DevComponents.Editors.ComboItem();
            this.cmbDataSettings = new DevComponents.Editors.ComboItem();
            this.tcpBusinessRules = new DevComponents.DotNetBar.TabControlPanel();
            this.tabBusinessRules = new DevComponents.DotNetBar.TabItem();
            this.dsMaterials = new CustomItems.UnitsEtc.MaterialData();
            this.cmbDataMaterial = new DevComponents.Editors.ComboItem();
            this.cmbDataMaterialCofE = new DevComponents.Editors.ComboItem();
            this.cmbDataMaterialModE = new DevComponents.Editors.ComboItem();
            this.btnLoadVenturiXML = new DevComponents.DotNetBar.ButtonX();
            this.btnLoadWedgeXML = new DevComponents.DotNetBar.ButtonX();
            this.btnLoadRestrictionXML = new DevComponents.DotNetBar.ButtonX();
            this.btnImportWedgeCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnImportTorbarCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnImportVenturiCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveWedgeXML = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveTorbarXML = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveVenturiXML = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveStackCalcXML = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveRestrictionXML = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveOrificeXML = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveCompactXML = new DevComponents.DotNetBar.ButtonX();
            this.btnExportWedgeCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnExportTorbarCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnExportVenturiCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnExportStackCalcCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnExportRestrictionCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnExportOrificeCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnExportCompactCSV = new DevComponents.DotNetBar.ButtonX();
            this.dsOrificeData = new SolveDPPlugIn.OrificeBase.OrificeDesignData();
            this.cmbGridOrifice = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbOrificeProduct = new DevComponents.Editors.ComboItem();
            this.cmbOrificeSAPGroup = new DevComponents.Editors.ComboItem();
            this.cmbOrificeSAPItem = new DevComponents.Editors.ComboItem();
            this.cmbOrificeHTMLTemplates = new DevComponents.Editors.ComboItem();
            this.cmbOrificeData = new DevComponents.Editors.ComboItem();
            this.cmbOrificeLists = new DevComponents.Editors.ComboItem();
            this.cmbOrificeSettings = new DevComponents.Editors.ComboItem();
            this.cmbVersionHistory = new DevComponents.Editors.ComboItem();
            this.dsUserData = new UtilityForms.UserData();
            this.ofProbeData = new System.Windows.Forms.OpenFileDialog();
            this.dsFlangeSizes = new CustomItems.UnitsEtc.FlangeSizes();
            this.cmbDataFlangeSizes = new DevComponents.Editors.ComboItem();
            this.cmbOrificeBusinessRules = new DevComponents.Editors.ComboItem();
            this.gridBusinessRules = new System.Windows.Forms.DataGridView();
            this.pnlBusinessRules = new System.Windows.Forms.Panel();
            this.Notes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ruleTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expressionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shortNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.computeDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cmbOrificeBusinessLogic = new DevComponents.Editors.ComboItem();
            this.dsWedgeData = new SolveDPPlugIn.Wedge.WedgeDesignData();
            this.cmbGridWedge = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbWedgeDesignData = new DevComponents.Editors.ComboItem();
            this.cmbWedgeSAPProduct = new DevComponents.Editors.ComboItem();
            this.cmbWedgeSAPGroup = new DevComponents.Editors.ComboItem();
            this.cmbWedgeSAPItems = new DevComponents.Editors.ComboItem();
            this.cmbWedgeBusinessRules = new DevComponents.Editors.ComboItem();
            this.cmbWedgeBusinessLogic = new DevComponents.Editors.ComboItem();
            this.cmbWedgeLists = new DevComponents.Editors.ComboItem();
            this.cmbWedgeSettings = new DevComponents.Editors.ComboItem();
            this.cmbWedgeHTMLTemplates = new DevComponents.Editors.ComboItem();
            this.cmbWedgeHelpItems = new DevComponents.Editors.ComboItem();
            this.cmbOrificeHelpItems = new DevComponents.Editors.ComboItem();
            this.dsTorbarData = new SolveDPPlugIn.Torbar.TorbarDesignData();
            this.cmbTorbarIsoValveData = new DevComponents.Editors.ComboItem();
            this.cmbTorbarStandoffData = new DevComponents.Editors.ComboItem();
            this.cmbTorbarLengthAndMass = new DevComponents.Editors.ComboItem();
            this.dsRestrictionData = new SolveDPPlugIn.RestrictionOrifice.RestrictionDesignData();
            this.cmbGridRestriction = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbRestrictionDesignGPF = new DevComponents.Editors.ComboItem();
            this.cmbRestrictionSAPProduct = new DevComponents.Editors.ComboItem();
            this.cmbRestrictionSAPGroup = new DevComponents.Editors.ComboItem();
            this.cmbRestrictionSAPPart = new DevComponents.Editors.ComboItem();
            this.cmbRestrictionBusinessRules = new DevComponents.Editors.ComboItem();
            this.cmbRestrictionBusinessLogic = new DevComponents.Editors.ComboItem();
            this.cmbRestrictionHelpItems = new DevComponents.Editors.ComboItem();
            this.cmbRestrictionLists = new DevComponents.Editors.ComboItem();
            this.cmbRestrictionSettings = new DevComponents.Editors.ComboItem();
            this.cmbRestrictionHTMLTemplates = new DevComponents.Editors.ComboItem();
            this.cmbRestrictionDesignPT = new DevComponents.Editors.ComboItem();
            this.cmbRestrictionDesignJT = new DevComponents.Editors.ComboItem();
            this.cmbRestrictionDesignNL = new DevComponents.Editors.ComboItem();
            this.cmbRestrictionDesignNG = new DevComponents.Editors.ComboItem();
            this.cmbRestrictionDesignHT = new DevComponents.Editors.ComboItem();
            this.btnLoadNozzleXML = new DevComponents.DotNetBar.ButtonX();
            this.btnImportNozzleCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveNozzleXML = new DevComponents.DotNetBar.ButtonX();
            this.cmbGridCompact = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbCompactMasterIOMasterData = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterOriMasterData = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterPitoMasterData = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterWedgeMasterData = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterKFactorsTorbar = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterSAPProduct = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterSAPGroup = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterSAPData = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterBusinessRules = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterBusinessLogic = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterHelpItems = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterLists = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterSettings = new DevComponents.Editors.ComboItem();
            this.cmbGridStackCalc = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbStackCalcFPD580 = new DevComponents.Editors.ComboItem();
            this.cmbStackCalcKFactors = new DevComponents.Editors.ComboItem();
            this.cmbStackCalcMaxDP = new DevComponents.Editors.ComboItem();
            this.cmbStackCalcSAPProducts = new DevComponents.Editors.ComboItem();
            this.cmbStackCalcSAPGroups = new DevComponents.Editors.ComboItem();
            this.cmbStackCalcSAPItems = new DevComponents.Editors.ComboItem();
            this.cmbStackCalcBusinessRules = new DevComponents.Editors.ComboItem();
            this.cmbStackCalcBusinessLogic = new DevComponents.Editors.ComboItem();
            this.cmbStackCalcHelpItems = new DevComponents.Editors.ComboItem();
            this.cmbStackCalcLists = new DevComponents.Editors.ComboItem();
            this.cmbStackCalcSettings = new DevComponents.Editors.ComboItem();
            this.cmbStackCalcHTMLTemplates = new DevComponents.Editors.ComboItem();
            this.btnExportNozzleCSV = new DevComponents.DotNetBar.ButtonX();
            this.dsCompactMasterData = new SolveDPPlugIn.CompactMaster.CompactMasterDesignData();
            this.cmbCompactMasterMaxDPTorbar = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterKFactorsCompactMaster = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterRecoveryPercentage = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterHTMLTemplates = new DevComponents.Editors.ComboItem();
            this.dsStackCalcData = new SolveDPPlugIn.StackCalc.StackCalcDesignData();
            this.btnLoadMeterRunsXML = new DevComponents.DotNetBar.ButtonX();
            this.btnLoadCarriersXML = new DevComponents.DotNetBar.ButtonX();
            this.btnImportMeterRunsCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnImportCarriersCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveMeterRunsXML = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveCarriersXML = new DevComponents.DotNetBar.ButtonX();
            this.btnExportMeterRunsCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnExportCarriersCSV = new DevComponents.DotNetBar.ButtonX();
            this.dsCarrierData = new SolveDPPlugIn.OrificeBase.OrificeDesignData();
            this.dsMeterRunsData = new SolveDPPlugIn.OrificeBase.OrificeDesignData();
            this.dsNozzleData = new SolveDPPlugIn.Nozzle.NozzleDesignData();
            this.dsVenturiData = new SolveDPPlugIn.Venturi.VenturiDesignData();
            this.cmbGridCarriers = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbCarrierData = new DevComponents.Editors.ComboItem();
            this.cmbCarrierProduct = new DevComponents.Editors.ComboItem();
            this.cmbCarrierSAPGroup = new DevComponents.Editors.ComboItem();
            this.cmbCarrierSAPItem = new DevComponents.Editors.ComboItem();
            this.cmbCarrierBusinessRules = new DevComponents.Editors.ComboItem();
            this.cmbCarrierBusinessLogic = new DevComponents.Editors.ComboItem();
            this.cmbCarrierHelpItems = new DevComponents.Editors.ComboItem();
            this.cmbCarrierLists = new DevComponents.Editors.ComboItem();
            this.cmbCarrierSettings = new DevComponents.Editors.ComboItem();
            this.cmbCarrierHTMLTemplates = new DevComponents.Editors.ComboItem();
            this.cmbGridMeterRuns = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbMeterRunsData = new DevComponents.Editors.ComboItem();
            this.cmbMeterRunsProduct = new DevComponents.Editors.ComboItem();
            this.cmbMeterRunsSAPGroup = new DevComponents.Editors.ComboItem();
            this.cmbMeterRunsSAPItem = new DevComponents.Editors.ComboItem();
            this.cmbMeterRunsBusinessRules = new DevComponents.Editors.ComboItem();
            this.cmbMeterRunsBusinessLogic = new DevComponents.Editors.ComboItem();
            this.cmbMeterRunsHelpItems = new DevComponents.Editors.ComboItem();
            this.cmbMeterRunsLists = new DevComponents.Editors.ComboItem();
            this.cmbMeterRunsSettings = new DevComponents.Editors.ComboItem();
            this.cmbMeterRunsHTMLTemplates = new DevComponents.Editors.ComboItem();
            this.cmbGridVenturi = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbVenturiSAPProduct = new DevComponents.Editors.ComboItem();
            this.cmbVenturiSAPGroup = new DevComponents.Editors.ComboItem();
            this.cmbVenturiSAPItem = new DevComponents.Editors.ComboItem();
            this.cmbVenturiBusinessRules = new DevComponents.Editors.ComboItem();
            this.cmbVenturiBusinessLogic = new DevComponents.Editors.ComboItem();
            this.cmbVenturiHelpItems = new DevComponents.Editors.ComboItem();
            this.cmbVenturiLists = new DevComponents.Editors.ComboItem();
            this.cmbVenturiSettings = new DevComponents.Editors.ComboItem();
            this.cmbVenturiHTML = new DevComponents.Editors.ComboItem();
            this.cmbVenturiDataC = new DevComponents.Editors.ComboItem();
            this.cmbVenturiDataF = new DevComponents.Editors.ComboItem();
            this.cmbGridNozzle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbNozzleSAPProduct = new DevComponents.Editors.ComboItem();
            this.cmbNozzleSAPGroup = new DevComponents.Editors.ComboItem();
            this.cmbNozzleSAPItem = new DevComponents.Editors.ComboItem();
            this.cmbNozzleBusinessRules = new DevComponents.Editors.ComboItem();
            this.cmbNozzleBusinessLogic = new DevComponents.Editors.ComboItem();
            this.cmbNozzleHelpItems = new DevComponents.Editors.ComboItem();
            this.cmbNozzleLists = new DevComponents.Editors.ComboItem();
            this.cmbNozzleSettings = new DevComponents.Editors.ComboItem();
            this.cmbNozzleHTML = new DevComponents.Editors.ComboItem();
            this.dsFPD175Data = new SolveDPPlugIn.OrificeCarriers.FPD175DesignData();
            this.cmbCarrierFPD175Data = new DevComponents.Editors.ComboItem();
            this.cmbFPD175RecoveryPercentage = new DevComponents.Editors.ComboItem();
            this.cmbTorbarIDtoLineSize = new DevComponents.Editors.ComboItem();
            this.docGroupColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ValidForValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docLCIDColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.docDateCreatedColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pKDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docTitleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.compressedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dateModifiedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnLoadPurgeMeterXML = new DevComponents.DotNetBar.ButtonX();
            this.btnImportPurgeMeterCSV = new DevComponents.DotNetBar.ButtonX();
            this.btnSavePurgeMeterXML = new DevComponents.DotNetBar.ButtonX();
            this.btnExportPurgeMeterCSV = new DevComponents.DotNetBar.ButtonX();
            this.cmbGridPurgeMeter = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbItPMSAPProduct = new DevComponents.Editors.ComboItem();
            this.cmbItPMSAPGroup = new DevComponents.Editors.ComboItem();
            this.cmbItPMSAPData = new DevComponents.Editors.ComboItem();
            this.cmbItPMBusinessRules = new DevComponents.Editors.ComboItem();
            this.cmbItPMBusinessLogic = new DevComponents.Editors.ComboItem();
            this.cmbItPMHelp = new DevComponents.Editors.ComboItem();
            this.cmbItPMLists = new DevComponents.Editors.ComboItem();
            this.cmbItPMSettings = new DevComponents.Editors.ComboItem();
            this.cmbItPMHTMLTemplates = new DevComponents.Editors.ComboItem();
            this.dsPurgeMeterData = new SolveDPPlugIn.PurgeMeter.PurgeMeterDesignData();
            this.cmbItPMSAPTable3d = new DevComponents.Editors.ComboItem();
            this.cmbTorbarSAPTable3d = new DevComponents.Editors.ComboItem();
            this.cmbNozzleSAPTable3d = new DevComponents.Editors.ComboItem();
            this.cmbVenturiSAPTable3d = new DevComponents.Editors.ComboItem();
            this.cmbMeterRunsSAPTable3d = new DevComponents.Editors.ComboItem();
            this.cmbCompactMasterSAPTable3d = new DevComponents.Editors.ComboItem();
            this.cmbStackCalcSAPTable3d = new DevComponents.Editors.ComboItem();
            this.cmbRestrictionSAPTable3d = new DevComponents.Editors.ComboItem();
            this.cmbWedgeSAPTable3d = new DevComponents.Editors.ComboItem();
            this.cmbOrificeSAPTable3d = new DevComponents.Editors.ComboItem();
            this.cmbCarrierSAPTable3d = new DevComponents.Editors.ComboItem();
            this.wizardConfig.SuspendLayout();
            this.wizardIntro.SuspendLayout();
            this.wizardLoadConfigXML.SuspendLayout();
            this.wizardImportCSV.SuspendLayout();
            this.wizardEdit.SuspendLayout();
            this.tabContents.SuspendLayout();
            this.tcpGrid.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.tcpTemplates.SuspendLayout();
            this.pnlDocButtons.SuspendLayout();
            this.tcpBusinessRules.SuspendLayout();
            this.pnlBusinessRules.SuspendLayout();
            this.wizardSaveConfigXML.SuspendLayout();
            this.wizardExportCSV.SuspendLayout();
            this.wizardEnd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uVelocity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWaterSteam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFluids)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTxtStrs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDiffPress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uViscosity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsBusinessRulesAndLogic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uMass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSatSteam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsListsAndSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uParticulate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWaterVapour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPipeSizes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDPFlowProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMaterials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrificeData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsUserData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFlangeSizes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWedgeData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTorbarData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRestrictionData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCompactMasterData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsStackCalcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCarrierData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMeterRunsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNozzleData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsVenturiData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFPD175Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPurgeMeterData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBusinessRules)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardConfig
            // 
            this.wizardConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardConfig.Location = new System.Drawing.Point(0, 0);
            this.wizardConfig.Name = "wizardConfig";
            this.wizardConfig.Size = new System.Drawing.Size(900, 640);
            this.wizardConfig.TabIndex = 0;
            this.wizardConfig.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
                this.wizardIntro,
                this.wizardLoadConfigXML,
                this.wizardImportCSV,
                this.wizardEdit,
                this.wizardSaveConfigXML,
                this.wizardExportCSV,
                this.wizardEnd});
            this.wizardConfig.BackButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardConfig_BackButtonClick);
            this.wizardConfig.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardConfig_CancelButtonClick);
            this.wizardConfig.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardConfig_FinishButtonClick);
            this.wizardConfig.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardConfig_NextButtonClick);
            this.wizardConfig.WizardPageChanged += this.wizardConfig_WizardPageChanged;
            this.wizardConfig.WizardPageChanging += this.wizardConfig_WizardPageChanging;
            // 
            // wizardIntro
            // 
            this.wizardIntro.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wizardIntro.Controls.Add(this.label1);
            this.wizardIntro.Controls.Add(this.label2);
            this.wizardIntro.Controls.Add(this.label3);
            this.wizardIntro.Location = new System.Drawing.Point(0, 56);
            this.wizardIntro.Name = "wizardIntro";
            this.wizardIntro.PageDescription = "Edit the configuration data of a product";
            this.wizardIntro.PageTitle = "Application Configurator";
            this.wizardIntro.Size = new System.Drawing.Size(900, 547);
            this.wizardIntro.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(876, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "This wizard opens, edits and saves the configuration data of one product.";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(876, 30);
            this.label2.TabIndex = 1;
            this.label2.Text = "On the next page pick the product: its button opens a saved configuration package; cancel that to start from its CSV data files, which the page after reads.";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label3.Location = new System.Drawing.Point(12, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(876, 30);
            this.label3.TabIndex = 2;
            this.label3.Text = "Then edit the data, save it as a new version of the package and, if needed, export it to CSV files again.";
            // 
            // wizardLoadConfigXML
            // 
            this.wizardLoadConfigXML.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wizardLoadConfigXML.Controls.Add(this.btnLoadApplConfigXML);
            this.wizardLoadConfigXML.Controls.Add(this.btnLoadCompactXML);
            this.wizardLoadConfigXML.Controls.Add(this.btnLoadOrificeXML);
            this.wizardLoadConfigXML.Controls.Add(this.btnLoadNozzleXML);
            this.wizardLoadConfigXML.Controls.Add(this.btnLoadCarriersXML);
            this.wizardLoadConfigXML.Controls.Add(this.btnLoadMeterRunsXML);
            this.wizardLoadConfigXML.Controls.Add(this.btnLoadPurgeMeterXML);
            this.wizardLoadConfigXML.Controls.Add(this.btnLoadRestrictionXML);
            this.wizardLoadConfigXML.Controls.Add(this.btnLoadStackCalcXML);
            this.wizardLoadConfigXML.Controls.Add(this.btnLoadTorbarXML);
            this.wizardLoadConfigXML.Controls.Add(this.btnLoadVenturiXML);
            this.wizardLoadConfigXML.Controls.Add(this.btnLoadWedgeXML);
            this.wizardLoadConfigXML.Controls.Add(this.txtProgressLoadXML);
            this.wizardLoadConfigXML.Controls.Add(this.prgBarLoadXML);
            this.wizardLoadConfigXML.Location = new System.Drawing.Point(0, 56);
            this.wizardLoadConfigXML.Name = "wizardLoadConfigXML";
            this.wizardLoadConfigXML.PageDescription = "Pick the product and open its saved package (XML); cancel to import its CSV files on the next page instead";
            this.wizardLoadConfigXML.PageTitle = "Load a configuration package";
            this.wizardLoadConfigXML.Size = new System.Drawing.Size(900, 547);
            this.wizardLoadConfigXML.TabIndex = 1;
            // 
            // btnLoadApplConfigXML
            // 
            this.btnLoadApplConfigXML.Location = new System.Drawing.Point(12, 12);
            this.btnLoadApplConfigXML.Name = "btnLoadApplConfigXML";
            this.btnLoadApplConfigXML.Size = new System.Drawing.Size(150, 30);
            this.btnLoadApplConfigXML.TabIndex = 0;
            this.btnLoadApplConfigXML.Tag = "SolveDP";
            this.btnLoadApplConfigXML.Text = "SolveDP";
            this.btnLoadApplConfigXML.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnLoadCompactXML
            // 
            this.btnLoadCompactXML.Location = new System.Drawing.Point(168, 12);
            this.btnLoadCompactXML.Name = "btnLoadCompactXML";
            this.btnLoadCompactXML.Size = new System.Drawing.Size(150, 30);
            this.btnLoadCompactXML.TabIndex = 1;
            this.btnLoadCompactXML.Tag = "CompactMaster";
            this.btnLoadCompactXML.Text = "Compact Master";
            this.btnLoadCompactXML.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnLoadOrificeXML
            // 
            this.btnLoadOrificeXML.Location = new System.Drawing.Point(324, 12);
            this.btnLoadOrificeXML.Name = "btnLoadOrificeXML";
            this.btnLoadOrificeXML.Size = new System.Drawing.Size(150, 30);
            this.btnLoadOrificeXML.TabIndex = 2;
            this.btnLoadOrificeXML.Tag = "MeasurementOrifice";
            this.btnLoadOrificeXML.Text = "Measurement Orifice";
            this.btnLoadOrificeXML.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnLoadNozzleXML
            // 
            this.btnLoadNozzleXML.Location = new System.Drawing.Point(12, 48);
            this.btnLoadNozzleXML.Name = "btnLoadNozzleXML";
            this.btnLoadNozzleXML.Size = new System.Drawing.Size(150, 30);
            this.btnLoadNozzleXML.TabIndex = 3;
            this.btnLoadNozzleXML.Tag = "Nozzle";
            this.btnLoadNozzleXML.Text = "Nozzle";
            this.btnLoadNozzleXML.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnLoadCarriersXML
            // 
            this.btnLoadCarriersXML.Location = new System.Drawing.Point(168, 48);
            this.btnLoadCarriersXML.Name = "btnLoadCarriersXML";
            this.btnLoadCarriersXML.Size = new System.Drawing.Size(150, 30);
            this.btnLoadCarriersXML.TabIndex = 4;
            this.btnLoadCarriersXML.Tag = "OrificeCarriers";
            this.btnLoadCarriersXML.Text = "Orifice Carriers";
            this.btnLoadCarriersXML.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnLoadMeterRunsXML
            // 
            this.btnLoadMeterRunsXML.Location = new System.Drawing.Point(324, 48);
            this.btnLoadMeterRunsXML.Name = "btnLoadMeterRunsXML";
            this.btnLoadMeterRunsXML.Size = new System.Drawing.Size(150, 30);
            this.btnLoadMeterRunsXML.TabIndex = 5;
            this.btnLoadMeterRunsXML.Tag = "OrificeMeterRuns";
            this.btnLoadMeterRunsXML.Text = "Orifice Meter Runs";
            this.btnLoadMeterRunsXML.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnLoadPurgeMeterXML
            // 
            this.btnLoadPurgeMeterXML.Location = new System.Drawing.Point(12, 84);
            this.btnLoadPurgeMeterXML.Name = "btnLoadPurgeMeterXML";
            this.btnLoadPurgeMeterXML.Size = new System.Drawing.Size(150, 30);
            this.btnLoadPurgeMeterXML.TabIndex = 6;
            this.btnLoadPurgeMeterXML.Tag = "PurgeMeter";
            this.btnLoadPurgeMeterXML.Text = "Purge Meter";
            this.btnLoadPurgeMeterXML.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnLoadRestrictionXML
            // 
            this.btnLoadRestrictionXML.Location = new System.Drawing.Point(168, 84);
            this.btnLoadRestrictionXML.Name = "btnLoadRestrictionXML";
            this.btnLoadRestrictionXML.Size = new System.Drawing.Size(150, 30);
            this.btnLoadRestrictionXML.TabIndex = 7;
            this.btnLoadRestrictionXML.Tag = "RestrictionOrifice";
            this.btnLoadRestrictionXML.Text = "Restriction Orifice";
            this.btnLoadRestrictionXML.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnLoadStackCalcXML
            // 
            this.btnLoadStackCalcXML.Location = new System.Drawing.Point(324, 84);
            this.btnLoadStackCalcXML.Name = "btnLoadStackCalcXML";
            this.btnLoadStackCalcXML.Size = new System.Drawing.Size(150, 30);
            this.btnLoadStackCalcXML.TabIndex = 8;
            this.btnLoadStackCalcXML.Tag = "StackCalc";
            this.btnLoadStackCalcXML.Text = "Stack Calc";
            this.btnLoadStackCalcXML.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnLoadTorbarXML
            // 
            this.btnLoadTorbarXML.Location = new System.Drawing.Point(12, 120);
            this.btnLoadTorbarXML.Name = "btnLoadTorbarXML";
            this.btnLoadTorbarXML.Size = new System.Drawing.Size(150, 30);
            this.btnLoadTorbarXML.TabIndex = 9;
            this.btnLoadTorbarXML.Tag = "Torbar";
            this.btnLoadTorbarXML.Text = "Torbar";
            this.btnLoadTorbarXML.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnLoadVenturiXML
            // 
            this.btnLoadVenturiXML.Location = new System.Drawing.Point(168, 120);
            this.btnLoadVenturiXML.Name = "btnLoadVenturiXML";
            this.btnLoadVenturiXML.Size = new System.Drawing.Size(150, 30);
            this.btnLoadVenturiXML.TabIndex = 10;
            this.btnLoadVenturiXML.Tag = "Venturi";
            this.btnLoadVenturiXML.Text = "Venturi";
            this.btnLoadVenturiXML.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnLoadWedgeXML
            // 
            this.btnLoadWedgeXML.Location = new System.Drawing.Point(324, 120);
            this.btnLoadWedgeXML.Name = "btnLoadWedgeXML";
            this.btnLoadWedgeXML.Size = new System.Drawing.Size(150, 30);
            this.btnLoadWedgeXML.TabIndex = 11;
            this.btnLoadWedgeXML.Tag = "Wedge";
            this.btnLoadWedgeXML.Text = "Wedge";
            this.btnLoadWedgeXML.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // txtProgressLoadXML
            // 
            this.txtProgressLoadXML.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtProgressLoadXML.BackColor = System.Drawing.Color.White;
            this.txtProgressLoadXML.Border.Class = "TextBoxBorder";
            this.txtProgressLoadXML.ForeColor = System.Drawing.Color.Black;
            this.txtProgressLoadXML.Location = new System.Drawing.Point(486, 12);
            this.txtProgressLoadXML.Multiline = true;
            this.txtProgressLoadXML.Name = "txtProgressLoadXML";
            this.txtProgressLoadXML.ReadOnly = true;
            this.txtProgressLoadXML.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProgressLoadXML.Size = new System.Drawing.Size(402, 494);
            this.txtProgressLoadXML.TabIndex = 12;
            // 
            // prgBarLoadXML
            // 
            this.prgBarLoadXML.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.prgBarLoadXML.Location = new System.Drawing.Point(486, 512);
            this.prgBarLoadXML.Name = "prgBarLoadXML";
            this.prgBarLoadXML.Size = new System.Drawing.Size(402, 23);
            this.prgBarLoadXML.TabIndex = 13;
            this.prgBarLoadXML.Visible = false;
            // 
            // wizardImportCSV
            // 
            this.wizardImportCSV.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wizardImportCSV.Controls.Add(this.btnImportApplConfigCSV);
            this.wizardImportCSV.Controls.Add(this.btnImportCompactCSV);
            this.wizardImportCSV.Controls.Add(this.btnImportOrificeCSV);
            this.wizardImportCSV.Controls.Add(this.btnImportNozzleCSV);
            this.wizardImportCSV.Controls.Add(this.btnImportCarriersCSV);
            this.wizardImportCSV.Controls.Add(this.btnImportMeterRunsCSV);
            this.wizardImportCSV.Controls.Add(this.btnImportPurgeMeterCSV);
            this.wizardImportCSV.Controls.Add(this.btnImportRestrictionCSV);
            this.wizardImportCSV.Controls.Add(this.btnImportStackCalcCSV);
            this.wizardImportCSV.Controls.Add(this.btnImportTorbarCSV);
            this.wizardImportCSV.Controls.Add(this.btnImportVenturiCSV);
            this.wizardImportCSV.Controls.Add(this.btnImportWedgeCSV);
            this.wizardImportCSV.Controls.Add(this.txtProgressImportCSV);
            this.wizardImportCSV.Controls.Add(this.prgBarImportCSV);
            this.wizardImportCSV.Location = new System.Drawing.Point(0, 56);
            this.wizardImportCSV.Name = "wizardImportCSV";
            this.wizardImportCSV.PageDescription = "Read the CSV data files of the product picked on the previous page";
            this.wizardImportCSV.PageTitle = "Import CSV data files";
            this.wizardImportCSV.Size = new System.Drawing.Size(900, 547);
            this.wizardImportCSV.TabIndex = 2;
            // 
            // btnImportApplConfigCSV
            // 
            this.btnImportApplConfigCSV.Location = new System.Drawing.Point(12, 12);
            this.btnImportApplConfigCSV.Name = "btnImportApplConfigCSV";
            this.btnImportApplConfigCSV.Size = new System.Drawing.Size(150, 30);
            this.btnImportApplConfigCSV.TabIndex = 0;
            this.btnImportApplConfigCSV.Text = "SolveDP";
            this.btnImportApplConfigCSV.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnImportCompactCSV
            // 
            this.btnImportCompactCSV.Location = new System.Drawing.Point(168, 12);
            this.btnImportCompactCSV.Name = "btnImportCompactCSV";
            this.btnImportCompactCSV.Size = new System.Drawing.Size(150, 30);
            this.btnImportCompactCSV.TabIndex = 1;
            this.btnImportCompactCSV.Text = "Compact Master";
            this.btnImportCompactCSV.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnImportOrificeCSV
            // 
            this.btnImportOrificeCSV.Location = new System.Drawing.Point(324, 12);
            this.btnImportOrificeCSV.Name = "btnImportOrificeCSV";
            this.btnImportOrificeCSV.Size = new System.Drawing.Size(150, 30);
            this.btnImportOrificeCSV.TabIndex = 2;
            this.btnImportOrificeCSV.Text = "Measurement Orifice";
            this.btnImportOrificeCSV.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnImportNozzleCSV
            // 
            this.btnImportNozzleCSV.Location = new System.Drawing.Point(12, 48);
            this.btnImportNozzleCSV.Name = "btnImportNozzleCSV";
            this.btnImportNozzleCSV.Size = new System.Drawing.Size(150, 30);
            this.btnImportNozzleCSV.TabIndex = 3;
            this.btnImportNozzleCSV.Text = "Nozzle";
            this.btnImportNozzleCSV.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnImportCarriersCSV
            // 
            this.btnImportCarriersCSV.Location = new System.Drawing.Point(168, 48);
            this.btnImportCarriersCSV.Name = "btnImportCarriersCSV";
            this.btnImportCarriersCSV.Size = new System.Drawing.Size(150, 30);
            this.btnImportCarriersCSV.TabIndex = 4;
            this.btnImportCarriersCSV.Text = "Orifice Carriers";
            this.btnImportCarriersCSV.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnImportMeterRunsCSV
            // 
            this.btnImportMeterRunsCSV.Location = new System.Drawing.Point(324, 48);
            this.btnImportMeterRunsCSV.Name = "btnImportMeterRunsCSV";
            this.btnImportMeterRunsCSV.Size = new System.Drawing.Size(150, 30);
            this.btnImportMeterRunsCSV.TabIndex = 5;
            this.btnImportMeterRunsCSV.Text = "Orifice Meter Runs";
            this.btnImportMeterRunsCSV.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnImportPurgeMeterCSV
            // 
            this.btnImportPurgeMeterCSV.Location = new System.Drawing.Point(12, 84);
            this.btnImportPurgeMeterCSV.Name = "btnImportPurgeMeterCSV";
            this.btnImportPurgeMeterCSV.Size = new System.Drawing.Size(150, 30);
            this.btnImportPurgeMeterCSV.TabIndex = 6;
            this.btnImportPurgeMeterCSV.Text = "Purge Meter";
            this.btnImportPurgeMeterCSV.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnImportRestrictionCSV
            // 
            this.btnImportRestrictionCSV.Location = new System.Drawing.Point(168, 84);
            this.btnImportRestrictionCSV.Name = "btnImportRestrictionCSV";
            this.btnImportRestrictionCSV.Size = new System.Drawing.Size(150, 30);
            this.btnImportRestrictionCSV.TabIndex = 7;
            this.btnImportRestrictionCSV.Text = "Restriction Orifice";
            this.btnImportRestrictionCSV.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnImportStackCalcCSV
            // 
            this.btnImportStackCalcCSV.Location = new System.Drawing.Point(324, 84);
            this.btnImportStackCalcCSV.Name = "btnImportStackCalcCSV";
            this.btnImportStackCalcCSV.Size = new System.Drawing.Size(150, 30);
            this.btnImportStackCalcCSV.TabIndex = 8;
            this.btnImportStackCalcCSV.Text = "Stack Calc";
            this.btnImportStackCalcCSV.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnImportTorbarCSV
            // 
            this.btnImportTorbarCSV.Location = new System.Drawing.Point(12, 120);
            this.btnImportTorbarCSV.Name = "btnImportTorbarCSV";
            this.btnImportTorbarCSV.Size = new System.Drawing.Size(150, 30);
            this.btnImportTorbarCSV.TabIndex = 9;
            this.btnImportTorbarCSV.Text = "Torbar";
            this.btnImportTorbarCSV.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnImportVenturiCSV
            // 
            this.btnImportVenturiCSV.Location = new System.Drawing.Point(168, 120);
            this.btnImportVenturiCSV.Name = "btnImportVenturiCSV";
            this.btnImportVenturiCSV.Size = new System.Drawing.Size(150, 30);
            this.btnImportVenturiCSV.TabIndex = 10;
            this.btnImportVenturiCSV.Text = "Venturi";
            this.btnImportVenturiCSV.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnImportWedgeCSV
            // 
            this.btnImportWedgeCSV.Location = new System.Drawing.Point(324, 120);
            this.btnImportWedgeCSV.Name = "btnImportWedgeCSV";
            this.btnImportWedgeCSV.Size = new System.Drawing.Size(150, 30);
            this.btnImportWedgeCSV.TabIndex = 11;
            this.btnImportWedgeCSV.Text = "Wedge";
            this.btnImportWedgeCSV.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // txtProgressImportCSV
            // 
            this.txtProgressImportCSV.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtProgressImportCSV.BackColor = System.Drawing.Color.White;
            this.txtProgressImportCSV.Border.Class = "TextBoxBorder";
            this.txtProgressImportCSV.ForeColor = System.Drawing.Color.Black;
            this.txtProgressImportCSV.Location = new System.Drawing.Point(486, 12);
            this.txtProgressImportCSV.Multiline = true;
            this.txtProgressImportCSV.Name = "txtProgressImportCSV";
            this.txtProgressImportCSV.ReadOnly = true;
            this.txtProgressImportCSV.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProgressImportCSV.Size = new System.Drawing.Size(402, 494);
            this.txtProgressImportCSV.TabIndex = 12;
            // 
            // prgBarImportCSV
            // 
            this.prgBarImportCSV.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.prgBarImportCSV.Location = new System.Drawing.Point(486, 512);
            this.prgBarImportCSV.Name = "prgBarImportCSV";
            this.prgBarImportCSV.Size = new System.Drawing.Size(402, 23);
            this.prgBarImportCSV.TabIndex = 13;
            this.prgBarImportCSV.Visible = false;
            // 
            // wizardEdit
            // 
            this.wizardEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wizardEdit.Controls.Add(this.tabContents);
            this.wizardEdit.Location = new System.Drawing.Point(0, 56);
            this.wizardEdit.Name = "wizardEdit";
            this.wizardEdit.PageDescription = "Choose a table to view and change it, and edit the document templates and business rules";
            this.wizardEdit.PageTitle = "Edit the data";
            this.wizardEdit.Size = new System.Drawing.Size(900, 547);
            this.wizardEdit.TabIndex = 3;
            // 
            // tabContents
            // 
            this.tabContents.Controls.Add(this.tcpGrid);
            this.tabContents.Controls.Add(this.tcpTemplates);
            this.tabContents.Controls.Add(this.tcpBusinessRules);
            this.tabContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabContents.Location = new System.Drawing.Point(0, 0);
            this.tabContents.Name = "tabContents";
            this.tabContents.Size = new System.Drawing.Size(900, 547);
            this.tabContents.TabIndex = 0;
            this.tabContents.Tabs.AddRange(new DevComponents.DotNetBar.TabItem[] {
                this.tabGrid,
                this.tabTemplates,
                this.tabBusinessRules,
                this.tabGADrawings});
            this.tabContents.SelectedTabChanging += this.tabContents_SelectedTabChanging;
            // 
            // tcpGrid
            // 
            this.tcpGrid.Controls.Add(this.gridView);
            this.tcpGrid.Controls.Add(this.pnlGrid);
            this.tcpGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcpGrid.Location = new System.Drawing.Point(0, 24);
            this.tcpGrid.Name = "tcpGrid";
            this.tcpGrid.Size = new System.Drawing.Size(900, 523);
            this.tcpGrid.TabIndex = 1;
            this.tcpGrid.TabItem = this.tabGrid;
            // 
            // gridView
            // 
            this.gridView.AllowUserToAddRows = false;
            this.gridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.Location = new System.Drawing.Point(0, 36);
            this.gridView.Name = "gridView";
            this.gridView.Size = new System.Drawing.Size(900, 487);
            this.gridView.TabIndex = 1;
            this.gridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridView_CellValueChanged);
            this.gridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridView_DataError);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.cmbLanguage);
            this.pnlGrid.Controls.Add(this.cmbGridSolveDP);
            this.pnlGrid.Controls.Add(this.cmbGridCompact);
            this.pnlGrid.Controls.Add(this.cmbGridOrifice);
            this.pnlGrid.Controls.Add(this.cmbGridNozzle);
            this.pnlGrid.Controls.Add(this.cmbGridCarriers);
            this.pnlGrid.Controls.Add(this.cmbGridMeterRuns);
            this.pnlGrid.Controls.Add(this.cmbGridPurgeMeter);
            this.pnlGrid.Controls.Add(this.cmbGridRestriction);
            this.pnlGrid.Controls.Add(this.cmbGridStackCalc);
            this.pnlGrid.Controls.Add(this.cmbGridTorbar);
            this.pnlGrid.Controls.Add(this.cmbGridVenturi);
            this.pnlGrid.Controls.Add(this.cmbGridWedge);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(900, 36);
            this.pnlGrid.TabIndex = 0;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DisplayMember = "Text";
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Items.AddRange(new object[] {
                this.cmbDataEnglishUK,
                this.cmbDataEnglishUS,
                this.cmbDataFrench,
                this.cmbDataGerman,
                this.cmbDataSpanish,
                this.cmbDataRussian});
            this.cmbLanguage.Location = new System.Drawing.Point(8, 8);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(150, 21);
            this.cmbLanguage.TabIndex = 0;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            // 
            // cmbDataEnglishUK
            // 
            this.cmbDataEnglishUK.Text = "English (UK)";
            // 
            // cmbDataEnglishUS
            // 
            this.cmbDataEnglishUS.Text = "English (US)";
            // 
            // cmbDataFrench
            // 
            this.cmbDataFrench.Text = "French";
            // 
            // cmbDataGerman
            // 
            this.cmbDataGerman.Text = "German";
            // 
            // cmbDataSpanish
            // 
            this.cmbDataSpanish.Text = "Spanish";
            // 
            // cmbDataRussian
            // 
            this.cmbDataRussian.Text = "Russian";
            // 
            // cmbGridSolveDP
            // 
            this.cmbGridSolveDP.DisplayMember = "Text";
            this.cmbGridSolveDP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGridSolveDP.FormattingEnabled = true;
            this.cmbGridSolveDP.Items.AddRange(new object[] {
                this.cmbDataFluidLibrary,
                this.cmbDataFluidCat,
                this.cmbDataMaterial,
                this.cmbDataMaterialCofE,
                this.cmbDataMaterialModE,
                this.cmbDataListItems,
                this.cmbDataSettings,
                this.cmbDataProduct,
                this.cmbDataSaturatedSteamTable,
                this.cmbDataSteamTableHeader,
                this.cmbDataSteamTableData,
                this.cmbDataPipeSizes,
                this.cmbDataFlangeSizes,
                this.cmbDataTxtStrings,
                this.cmbDataUnitsDensity,
                this.cmbDataUnitsFlow,
                this.cmbDataUnitsLength,
                this.cmbDataUnitsPressure,
                this.cmbDataUnitsDP,
                this.cmbDataUnitsTemperature,
                this.cmbDataUnitsVelocity,
                this.cmbDataUnitsViscosity,
                this.cmbDataUnitsMass});
            this.cmbGridSolveDP.Location = new System.Drawing.Point(166, 8);
            this.cmbGridSolveDP.Name = "cmbGridSolveDP";
            this.cmbGridSolveDP.Size = new System.Drawing.Size(300, 21);
            this.cmbGridSolveDP.TabIndex = 1;
            this.cmbGridSolveDP.SelectedIndexChanged += new System.EventHandler(this.cmbGridSolveDP_SelectedIndexChanged);
            // 
            // cmbDataFluidLibrary
            // 
            this.cmbDataFluidLibrary.Text = "Fluid Library";
            // 
            // cmbDataFluidCat
            // 
            this.cmbDataFluidCat.Text = "Fluid Categories";
            // 
            // cmbDataMaterial
            // 
            this.cmbDataMaterial.Text = "Materials";
            // 
            // cmbDataMaterialCofE
            // 
            this.cmbDataMaterialCofE.Text = "Materials - Coefficient of Expansion";
            // 
            // cmbDataMaterialModE
            // 
            this.cmbDataMaterialModE.Text = "Materials - Modulus of Elasticity";
            // 
            // cmbDataListItems
            // 
            this.cmbDataListItems.Text = "Lists";
            // 
            // cmbDataSettings
            // 
            this.cmbDataSettings.Text = "Settings";
            // 
            // cmbDataProduct
            // 
            this.cmbDataProduct.Text = "Product Families";
            // 
            // cmbDataSaturatedSteamTable
            // 
            this.cmbDataSaturatedSteamTable.Text = "Saturated Steam";
            // 
            // cmbDataSteamTableHeader
            // 
            this.cmbDataSteamTableHeader.Text = "Steam Table - Header";
            // 
            // cmbDataSteamTableData
            // 
            this.cmbDataSteamTableData.Text = "Steam Table - Data";
            // 
            // cmbDataPipeSizes
            // 
            this.cmbDataPipeSizes.Text = "Pipe Sizes";
            // 
            // cmbDataFlangeSizes
            // 
            this.cmbDataFlangeSizes.Text = "Flange Sizes";
            // 
            // cmbDataTxtStrings
            // 
            this.cmbDataTxtStrings.Text = "Text Strings";
            // 
            // cmbDataUnitsDensity
            // 
            this.cmbDataUnitsDensity.Text = "Units - Density";
            // 
            // cmbDataUnitsFlow
            // 
            this.cmbDataUnitsFlow.Text = "Units - Flow";
            // 
            // cmbDataUnitsLength
            // 
            this.cmbDataUnitsLength.Text = "Units - Length";
            // 
            // cmbDataUnitsPressure
            // 
            this.cmbDataUnitsPressure.Text = "Units - Pressure";
            // 
            // cmbDataUnitsDP
            // 
            this.cmbDataUnitsDP.Text = "Units - Differential Pressure";
            // 
            // cmbDataUnitsTemperature
            // 
            this.cmbDataUnitsTemperature.Text = "Units - Temperature";
            // 
            // cmbDataUnitsVelocity
            // 
            this.cmbDataUnitsVelocity.Text = "Units - Velocity";
            // 
            // cmbDataUnitsViscosity
            // 
            this.cmbDataUnitsViscosity.Text = "Units - Viscosity";
            // 
            // cmbDataUnitsMass
            // 
            this.cmbDataUnitsMass.Text = "Units - Mass";
            // 
            // cmbGridCompact
            // 
            this.cmbGridCompact.DisplayMember = "Text";
            this.cmbGridCompact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGridCompact.FormattingEnabled = true;
            this.cmbGridCompact.Items.AddRange(new object[] {
                this.cmbCompactMasterIOMasterData,
                this.cmbCompactMasterOriMasterData,
                this.cmbCompactMasterPitoMasterData,
                this.cmbCompactMasterWedgeMasterData,
                this.cmbCompactMasterMaxDPTorbar,
                this.cmbCompactMasterKFactorsTorbar,
                this.cmbCompactMasterKFactorsCompactMaster,
                this.cmbCompactMasterRecoveryPercentage,
                this.cmbCompactMasterLists,
                this.cmbCompactMasterSettings,
                this.cmbCompactMasterSAPProduct,
                this.cmbCompactMasterSAPGroup,
                this.cmbCompactMasterSAPData,
                this.cmbCompactMasterSAPTable3d,
                this.cmbCompactMasterBusinessRules,
                this.cmbCompactMasterBusinessLogic,
                this.cmbCompactMasterHelpItems,
                this.cmbCompactMasterHTMLTemplates});
            this.cmbGridCompact.Location = new System.Drawing.Point(166, 8);
            this.cmbGridCompact.Name = "cmbGridCompact";
            this.cmbGridCompact.Size = new System.Drawing.Size(300, 21);
            this.cmbGridCompact.TabIndex = 2;
            this.cmbGridCompact.SelectedIndexChanged += new System.EventHandler(this.cmbGridCompact_SelectedIndexChanged);
            // 
            // cmbCompactMasterIOMasterData
            // 
            this.cmbCompactMasterIOMasterData.Text = "IO Master Data";
            // 
            // cmbCompactMasterOriMasterData
            // 
            this.cmbCompactMasterOriMasterData.Text = "Ori Master Data";
            // 
            // cmbCompactMasterPitoMasterData
            // 
            this.cmbCompactMasterPitoMasterData.Text = "Pito Master Data";
            // 
            // cmbCompactMasterWedgeMasterData
            // 
            this.cmbCompactMasterWedgeMasterData.Text = "Wedge Master Data";
            // 
            // cmbCompactMasterMaxDPTorbar
            // 
            this.cmbCompactMasterMaxDPTorbar.Text = "Max DP (Torbar)";
            // 
            // cmbCompactMasterKFactorsTorbar
            // 
            this.cmbCompactMasterKFactorsTorbar.Text = "K Factors (Torbar)";
            // 
            // cmbCompactMasterKFactorsCompactMaster
            // 
            this.cmbCompactMasterKFactorsCompactMaster.Text = "K Factors (Compact Master)";
            // 
            // cmbCompactMasterRecoveryPercentage
            // 
            this.cmbCompactMasterRecoveryPercentage.Text = "Recovery Percentage";
            // 
            // cmbCompactMasterLists
            // 
            this.cmbCompactMasterLists.Text = "Lists";
            // 
            // cmbCompactMasterSettings
            // 
            this.cmbCompactMasterSettings.Text = "Settings";
            // 
            // cmbCompactMasterSAPProduct
            // 
            this.cmbCompactMasterSAPProduct.Text = "SAP - Products";
            // 
            // cmbCompactMasterSAPGroup
            // 
            this.cmbCompactMasterSAPGroup.Text = "SAP - Selection Groups";
            // 
            // cmbCompactMasterSAPData
            // 
            this.cmbCompactMasterSAPData.Text = "SAP - Selection Data";
            // 
            // cmbCompactMasterSAPTable3d
            // 
            this.cmbCompactMasterSAPTable3d.Text = "SAP - Table 3D";
            // 
            // cmbCompactMasterBusinessRules
            // 
            this.cmbCompactMasterBusinessRules.Text = "Business Rules";
            // 
            // cmbCompactMasterBusinessLogic
            // 
            this.cmbCompactMasterBusinessLogic.Text = "Business Logic";
            // 
            // cmbCompactMasterHelpItems
            // 
            this.cmbCompactMasterHelpItems.Text = "Help Items";
            // 
            // cmbCompactMasterHTMLTemplates
            // 
            this.cmbCompactMasterHTMLTemplates.Text = "HTML Templates";
            // 
            // cmbGridOrifice
            // 
            this.cmbGridOrifice.DisplayMember = "Text";
            this.cmbGridOrifice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGridOrifice.FormattingEnabled = true;
            this.cmbGridOrifice.Items.AddRange(new object[] {
                this.cmbOrificeData,
                this.cmbOrificeLists,
                this.cmbOrificeSettings,
                this.cmbOrificeProduct,
                this.cmbOrificeSAPGroup,
                this.cmbOrificeSAPItem,
                this.cmbOrificeSAPTable3d,
                this.cmbOrificeBusinessRules,
                this.cmbOrificeBusinessLogic,
                this.cmbOrificeHelpItems,
                this.cmbOrificeHTMLTemplates});
            this.cmbGridOrifice.Location = new System.Drawing.Point(166, 8);
            this.cmbGridOrifice.Name = "cmbGridOrifice";
            this.cmbGridOrifice.Size = new System.Drawing.Size(300, 21);
            this.cmbGridOrifice.TabIndex = 3;
            this.cmbGridOrifice.SelectedIndexChanged += new System.EventHandler(this.cmbGridOrifice_SelectedIndexChanged);
            // 
            // cmbOrificeData
            // 
            this.cmbOrificeData.Text = "Discharge Coefficients";
            // 
            // cmbOrificeLists
            // 
            this.cmbOrificeLists.Text = "Lists";
            // 
            // cmbOrificeSettings
            // 
            this.cmbOrificeSettings.Text = "Settings";
            // 
            // cmbOrificeProduct
            // 
            this.cmbOrificeProduct.Text = "SAP - Products";
            // 
            // cmbOrificeSAPGroup
            // 
            this.cmbOrificeSAPGroup.Text = "SAP - Selection Groups";
            // 
            // cmbOrificeSAPItem
            // 
            this.cmbOrificeSAPItem.Text = "SAP - Selection Data";
            // 
            // cmbOrificeSAPTable3d
            // 
            this.cmbOrificeSAPTable3d.Text = "SAP - Table 3D";
            // 
            // cmbOrificeBusinessRules
            // 
            this.cmbOrificeBusinessRules.Text = "Business Rules";
            // 
            // cmbOrificeBusinessLogic
            // 
            this.cmbOrificeBusinessLogic.Text = "Business Logic";
            // 
            // cmbOrificeHelpItems
            // 
            this.cmbOrificeHelpItems.Text = "Help Items";
            // 
            // cmbOrificeHTMLTemplates
            // 
            this.cmbOrificeHTMLTemplates.Text = "HTML Templates";
            // 
            // cmbGridNozzle
            // 
            this.cmbGridNozzle.DisplayMember = "Text";
            this.cmbGridNozzle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGridNozzle.FormattingEnabled = true;
            this.cmbGridNozzle.Items.AddRange(new object[] {
                this.cmbNozzleLists,
                this.cmbNozzleSettings,
                this.cmbNozzleSAPProduct,
                this.cmbNozzleSAPGroup,
                this.cmbNozzleSAPItem,
                this.cmbNozzleSAPTable3d,
                this.cmbNozzleBusinessRules,
                this.cmbNozzleBusinessLogic,
                this.cmbNozzleHelpItems,
                this.cmbNozzleHTML});
            this.cmbGridNozzle.Location = new System.Drawing.Point(166, 8);
            this.cmbGridNozzle.Name = "cmbGridNozzle";
            this.cmbGridNozzle.Size = new System.Drawing.Size(300, 21);
            this.cmbGridNozzle.TabIndex = 4;
            this.cmbGridNozzle.SelectedIndexChanged += new System.EventHandler(this.cmbGridNozzle_SelectedIndexChanged);
            // 
            // cmbNozzleLists
            // 
            this.cmbNozzleLists.Text = "Lists";
            // 
            // cmbNozzleSettings
            // 
            this.cmbNozzleSettings.Text = "Settings";
            // 
            // cmbNozzleSAPProduct
            // 
            this.cmbNozzleSAPProduct.Text = "SAP - Products";
            // 
            // cmbNozzleSAPGroup
            // 
            this.cmbNozzleSAPGroup.Text = "SAP - Selection Groups";
            // 
            // cmbNozzleSAPItem
            // 
            this.cmbNozzleSAPItem.Text = "SAP - Selection Data";
            // 
            // cmbNozzleSAPTable3d
            // 
            this.cmbNozzleSAPTable3d.Text = "SAP - Table 3D";
            // 
            // cmbNozzleBusinessRules
            // 
            this.cmbNozzleBusinessRules.Text = "Business Rules";
            // 
            // cmbNozzleBusinessLogic
            // 
            this.cmbNozzleBusinessLogic.Text = "Business Logic";
            // 
            // cmbNozzleHelpItems
            // 
            this.cmbNozzleHelpItems.Text = "Help Items";
            // 
            // cmbNozzleHTML
            // 
            this.cmbNozzleHTML.Text = "HTML Templates";
            // 
            // cmbGridCarriers
            // 
            this.cmbGridCarriers.DisplayMember = "Text";
            this.cmbGridCarriers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGridCarriers.FormattingEnabled = true;
            this.cmbGridCarriers.Items.AddRange(new object[] {
                this.cmbCarrierData,
                this.cmbCarrierFPD175Data,
                this.cmbFPD175RecoveryPercentage,
                this.cmbCarrierLists,
                this.cmbCarrierSettings,
                this.cmbCarrierProduct,
                this.cmbCarrierSAPGroup,
                this.cmbCarrierSAPItem,
                this.cmbCarrierSAPTable3d,
                this.cmbCarrierBusinessRules,
                this.cmbCarrierBusinessLogic,
                this.cmbCarrierHelpItems,
                this.cmbCarrierHTMLTemplates});
            this.cmbGridCarriers.Location = new System.Drawing.Point(166, 8);
            this.cmbGridCarriers.Name = "cmbGridCarriers";
            this.cmbGridCarriers.Size = new System.Drawing.Size(300, 21);
            this.cmbGridCarriers.TabIndex = 5;
            this.cmbGridCarriers.SelectedIndexChanged += new System.EventHandler(this.cmbGridCarriers_SelectedIndexChanged);
            // 
            // cmbCarrierData
            // 
            this.cmbCarrierData.Text = "Discharge Coefficients";
            // 
            // cmbCarrierFPD175Data
            // 
            this.cmbCarrierFPD175Data.Text = "FPD175 Data";
            // 
            // cmbFPD175RecoveryPercentage
            // 
            this.cmbFPD175RecoveryPercentage.Text = "FPD175 Recovery Percentage";
            // 
            // cmbCarrierLists
            // 
            this.cmbCarrierLists.Text = "Lists";
            // 
            // cmbCarrierSettings
            // 
            this.cmbCarrierSettings.Text = "Settings";
            // 
            // cmbCarrierProduct
            // 
            this.cmbCarrierProduct.Text = "SAP - Products";
            // 
            // cmbCarrierSAPGroup
            // 
            this.cmbCarrierSAPGroup.Text = "SAP - Selection Groups";
            // 
            // cmbCarrierSAPItem
            // 
            this.cmbCarrierSAPItem.Text = "SAP - Selection Data";
            // 
            // cmbCarrierSAPTable3d
            // 
            this.cmbCarrierSAPTable3d.Text = "SAP - Table 3D";
            // 
            // cmbCarrierBusinessRules
            // 
            this.cmbCarrierBusinessRules.Text = "Business Rules";
            // 
            // cmbCarrierBusinessLogic
            // 
            this.cmbCarrierBusinessLogic.Text = "Business Logic";
            // 
            // cmbCarrierHelpItems
            // 
            this.cmbCarrierHelpItems.Text = "Help Items";
            // 
            // cmbCarrierHTMLTemplates
            // 
            this.cmbCarrierHTMLTemplates.Text = "HTML Templates";
            // 
            // cmbGridMeterRuns
            // 
            this.cmbGridMeterRuns.DisplayMember = "Text";
            this.cmbGridMeterRuns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGridMeterRuns.FormattingEnabled = true;
            this.cmbGridMeterRuns.Items.AddRange(new object[] {
                this.cmbMeterRunsData,
                this.cmbMeterRunsLists,
                this.cmbMeterRunsSettings,
                this.cmbMeterRunsProduct,
                this.cmbMeterRunsSAPGroup,
                this.cmbMeterRunsSAPItem,
                this.cmbMeterRunsSAPTable3d,
                this.cmbMeterRunsBusinessRules,
                this.cmbMeterRunsBusinessLogic,
                this.cmbMeterRunsHelpItems,
                this.cmbMeterRunsHTMLTemplates});
            this.cmbGridMeterRuns.Location = new System.Drawing.Point(166, 8);
            this.cmbGridMeterRuns.Name = "cmbGridMeterRuns";
            this.cmbGridMeterRuns.Size = new System.Drawing.Size(300, 21);
            this.cmbGridMeterRuns.TabIndex = 6;
            this.cmbGridMeterRuns.SelectedIndexChanged += new System.EventHandler(this.cmbGridMeterRuns_SelectedIndexChanged);
            // 
            // cmbMeterRunsData
            // 
            this.cmbMeterRunsData.Text = "Discharge Coefficients";
            // 
            // cmbMeterRunsLists
            // 
            this.cmbMeterRunsLists.Text = "Lists";
            // 
            // cmbMeterRunsSettings
            // 
            this.cmbMeterRunsSettings.Text = "Settings";
            // 
            // cmbMeterRunsProduct
            // 
            this.cmbMeterRunsProduct.Text = "SAP - Products";
            // 
            // cmbMeterRunsSAPGroup
            // 
            this.cmbMeterRunsSAPGroup.Text = "SAP - Selection Groups";
            // 
            // cmbMeterRunsSAPItem
            // 
            this.cmbMeterRunsSAPItem.Text = "SAP - Selection Data";
            // 
            // cmbMeterRunsSAPTable3d
            // 
            this.cmbMeterRunsSAPTable3d.Text = "SAP - Table 3D";
            // 
            // cmbMeterRunsBusinessRules
            // 
            this.cmbMeterRunsBusinessRules.Text = "Business Rules";
            // 
            // cmbMeterRunsBusinessLogic
            // 
            this.cmbMeterRunsBusinessLogic.Text = "Business Logic";
            // 
            // cmbMeterRunsHelpItems
            // 
            this.cmbMeterRunsHelpItems.Text = "Help Items";
            // 
            // cmbMeterRunsHTMLTemplates
            // 
            this.cmbMeterRunsHTMLTemplates.Text = "HTML Templates";
            // 
            // cmbGridPurgeMeter
            // 
            this.cmbGridPurgeMeter.DisplayMember = "Text";
            this.cmbGridPurgeMeter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGridPurgeMeter.FormattingEnabled = true;
            this.cmbGridPurgeMeter.Items.AddRange(new object[] {
                this.cmbItPMLists,
                this.cmbItPMSettings,
                this.cmbItPMSAPProduct,
                this.cmbItPMSAPGroup,
                this.cmbItPMSAPData,
                this.cmbItPMSAPTable3d,
                this.cmbItPMBusinessRules,
                this.cmbItPMBusinessLogic,
                this.cmbItPMHelp,
                this.cmbItPMHTMLTemplates});
            this.cmbGridPurgeMeter.Location = new System.Drawing.Point(166, 8);
            this.cmbGridPurgeMeter.Name = "cmbGridPurgeMeter";
            this.cmbGridPurgeMeter.Size = new System.Drawing.Size(300, 21);
            this.cmbGridPurgeMeter.TabIndex = 7;
            this.cmbGridPurgeMeter.SelectedIndexChanged += new System.EventHandler(this.cmbGridPurgeMeter_SelectedIndexChanged);
            // 
            // cmbItPMLists
            // 
            this.cmbItPMLists.Text = "Lists";
            // 
            // cmbItPMSettings
            // 
            this.cmbItPMSettings.Text = "Settings";
            // 
            // cmbItPMSAPProduct
            // 
            this.cmbItPMSAPProduct.Text = "SAP - Products";
            // 
            // cmbItPMSAPGroup
            // 
            this.cmbItPMSAPGroup.Text = "SAP - Selection Groups";
            // 
            // cmbItPMSAPData
            // 
            this.cmbItPMSAPData.Text = "SAP - Selection Data";
            // 
            // cmbItPMSAPTable3d
            // 
            this.cmbItPMSAPTable3d.Text = "SAP - Table 3D";
            // 
            // cmbItPMBusinessRules
            // 
            this.cmbItPMBusinessRules.Text = "Business Rules";
            // 
            // cmbItPMBusinessLogic
            // 
            this.cmbItPMBusinessLogic.Text = "Business Logic";
            // 
            // cmbItPMHelp
            // 
            this.cmbItPMHelp.Text = "Help Items";
            // 
            // cmbItPMHTMLTemplates
            // 
            this.cmbItPMHTMLTemplates.Text = "HTML Templates";
            // 
            // cmbGridRestriction
            // 
            this.cmbGridRestriction.DisplayMember = "Text";
            this.cmbGridRestriction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGridRestriction.FormattingEnabled = true;
            this.cmbGridRestriction.Items.AddRange(new object[] {
                this.cmbRestrictionDesignGPF,
                this.cmbRestrictionDesignPT,
                this.cmbRestrictionDesignJT,
                this.cmbRestrictionDesignNL,
                this.cmbRestrictionDesignNG,
                this.cmbRestrictionDesignHT,
                this.cmbRestrictionLists,
                this.cmbRestrictionSettings,
                this.cmbRestrictionSAPProduct,
                this.cmbRestrictionSAPGroup,
                this.cmbRestrictionSAPPart,
                this.cmbRestrictionSAPTable3d,
                this.cmbRestrictionBusinessRules,
                this.cmbRestrictionBusinessLogic,
                this.cmbRestrictionHelpItems,
                this.cmbRestrictionHTMLTemplates});
            this.cmbGridRestriction.Location = new System.Drawing.Point(166, 8);
            this.cmbGridRestriction.Name = "cmbGridRestriction";
            this.cmbGridRestriction.Size = new System.Drawing.Size(300, 21);
            this.cmbGridRestriction.TabIndex = 8;
            this.cmbGridRestriction.SelectedIndexChanged += new System.EventHandler(this.cmbGridRestriction_SelectedIndexChanged);
            // 
            // cmbRestrictionDesignGPF
            // 
            this.cmbRestrictionDesignGPF.Text = "Gas Property Factor";
            // 
            // cmbRestrictionDesignPT
            // 
            this.cmbRestrictionDesignPT.Text = "Plate Thickness";
            // 
            // cmbRestrictionDesignJT
            // 
            this.cmbRestrictionDesignJT.Text = "Joule-Thomson";
            // 
            // cmbRestrictionDesignNL
            // 
            this.cmbRestrictionDesignNL.Text = "Noise - Liquid";
            // 
            // cmbRestrictionDesignNG
            // 
            this.cmbRestrictionDesignNG.Text = "Noise - Gas";
            // 
            // cmbRestrictionDesignHT
            // 
            this.cmbRestrictionDesignHT.Text = "Help Tips";
            // 
            // cmbRestrictionLists
            // 
            this.cmbRestrictionLists.Text = "Lists";
            // 
            // cmbRestrictionSettings
            // 
            this.cmbRestrictionSettings.Text = "Settings";
            // 
            // cmbRestrictionSAPProduct
            // 
            this.cmbRestrictionSAPProduct.Text = "SAP - Products";
            // 
            // cmbRestrictionSAPGroup
            // 
            this.cmbRestrictionSAPGroup.Text = "SAP - Selection Groups";
            // 
            // cmbRestrictionSAPPart
            // 
            this.cmbRestrictionSAPPart.Text = "SAP - Selection Data";
            // 
            // cmbRestrictionSAPTable3d
            // 
            this.cmbRestrictionSAPTable3d.Text = "SAP - Table 3D";
            // 
            // cmbRestrictionBusinessRules
            // 
            this.cmbRestrictionBusinessRules.Text = "Business Rules";
            // 
            // cmbRestrictionBusinessLogic
            // 
            this.cmbRestrictionBusinessLogic.Text = "Business Logic";
            // 
            // cmbRestrictionHelpItems
            // 
            this.cmbRestrictionHelpItems.Text = "Help Items";
            // 
            // cmbRestrictionHTMLTemplates
            // 
            this.cmbRestrictionHTMLTemplates.Text = "HTML Templates";
            // 
            // cmbGridStackCalc
            // 
            this.cmbGridStackCalc.DisplayMember = "Text";
            this.cmbGridStackCalc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGridStackCalc.FormattingEnabled = true;
            this.cmbGridStackCalc.Items.AddRange(new object[] {
                this.cmbStackCalcFPD580,
                this.cmbStackCalcKFactors,
                this.cmbStackCalcMaxDP,
                this.cmbStackCalcLists,
                this.cmbStackCalcSettings,
                this.cmbStackCalcSAPProducts,
                this.cmbStackCalcSAPGroups,
                this.cmbStackCalcSAPItems,
                this.cmbStackCalcSAPTable3d,
                this.cmbStackCalcBusinessRules,
                this.cmbStackCalcBusinessLogic,
                this.cmbStackCalcHelpItems,
                this.cmbStackCalcHTMLTemplates});
            this.cmbGridStackCalc.Location = new System.Drawing.Point(166, 8);
            this.cmbGridStackCalc.Name = "cmbGridStackCalc";
            this.cmbGridStackCalc.Size = new System.Drawing.Size(300, 21);
            this.cmbGridStackCalc.TabIndex = 9;
            this.cmbGridStackCalc.SelectedIndexChanged += new System.EventHandler(this.cmbGridStackCalc_SelectedIndexChanged);
            // 
            // cmbStackCalcFPD580
            // 
            this.cmbStackCalcFPD580.Text = "FPD580 Data";
            // 
            // cmbStackCalcKFactors
            // 
            this.cmbStackCalcKFactors.Text = "K Factors (Torbar)";
            // 
            // cmbStackCalcMaxDP
            // 
            this.cmbStackCalcMaxDP.Text = "Max DP (Torbar)";
            // 
            // cmbStackCalcLists
            // 
            this.cmbStackCalcLists.Text = "Lists";
            // 
            // cmbStackCalcSettings
            // 
            this.cmbStackCalcSettings.Text = "Settings";
            // 
            // cmbStackCalcSAPProducts
            // 
            this.cmbStackCalcSAPProducts.Text = "SAP - Products";
            // 
            // cmbStackCalcSAPGroups
            // 
            this.cmbStackCalcSAPGroups.Text = "SAP - Selection Groups";
            // 
            // cmbStackCalcSAPItems
            // 
            this.cmbStackCalcSAPItems.Text = "SAP - Selection Data";
            // 
            // cmbStackCalcSAPTable3d
            // 
            this.cmbStackCalcSAPTable3d.Text = "SAP - Table 3D";
            // 
            // cmbStackCalcBusinessRules
            // 
            this.cmbStackCalcBusinessRules.Text = "Business Rules";
            // 
            // cmbStackCalcBusinessLogic
            // 
            this.cmbStackCalcBusinessLogic.Text = "Business Logic";
            // 
            // cmbStackCalcHelpItems
            // 
            this.cmbStackCalcHelpItems.Text = "Help Items";
            // 
            // cmbStackCalcHTMLTemplates
            // 
            this.cmbStackCalcHTMLTemplates.Text = "HTML Templates";
            // 
            // cmbGridTorbar
            // 
            this.cmbGridTorbar.DisplayMember = "Text";
            this.cmbGridTorbar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGridTorbar.FormattingEnabled = true;
            this.cmbGridTorbar.Items.AddRange(new object[] {
                this.cmbTorbarDesignData,
                this.cmbTorbarIsoValveData,
                this.cmbTorbarStandoffData,
                this.cmbTorbarLengthAndMass,
                this.cmbTorbarMaxDP,
                this.cmbTorbarKFactor,
                this.cmbTorbarIDtoLineSize,
                this.cmbTorbarLists,
                this.cmbTorbarSettings,
                this.cmbTorbarSAPProduct,
                this.cmbTorbarSAPGroup,
                this.cmbTorbarSAPItem,
                this.cmbTorbarSAPTable3d,
                this.cmbTorbarBusinessRules,
                this.cmbTorbarBusinessLogic,
                this.cmbTorbarHelpItems,
                this.cmbTorbarHTMLTemplates});
            this.cmbGridTorbar.Location = new System.Drawing.Point(166, 8);
            this.cmbGridTorbar.Name = "cmbGridTorbar";
            this.cmbGridTorbar.Size = new System.Drawing.Size(300, 21);
            this.cmbGridTorbar.TabIndex = 10;
            this.cmbGridTorbar.SelectedIndexChanged += new System.EventHandler(this.cmbGridTorbar_SelectedIndexChanged);
            // 
            // cmbTorbarDesignData
            // 
            this.cmbTorbarDesignData.Text = "Design Data";
            // 
            // cmbTorbarIsoValveData
            // 
            this.cmbTorbarIsoValveData.Text = "Isolation Valve Data";
            // 
            // cmbTorbarStandoffData
            // 
            this.cmbTorbarStandoffData.Text = "Standoff Data";
            // 
            // cmbTorbarLengthAndMass
            // 
            this.cmbTorbarLengthAndMass.Text = "Length and Mass";
            // 
            // cmbTorbarMaxDP
            // 
            this.cmbTorbarMaxDP.Text = "Max DP";
            // 
            // cmbTorbarKFactor
            // 
            this.cmbTorbarKFactor.Text = "K Factor";
            // 
            // cmbTorbarIDtoLineSize
            // 
            this.cmbTorbarIDtoLineSize.Text = "ID to Line Size";
            // 
            // cmbTorbarLists
            // 
            this.cmbTorbarLists.Text = "Lists";
            // 
            // cmbTorbarSettings
            // 
            this.cmbTorbarSettings.Text = "Settings";
            // 
            // cmbTorbarSAPProduct
            // 
            this.cmbTorbarSAPProduct.Text = "SAP - Products";
            // 
            // cmbTorbarSAPGroup
            // 
            this.cmbTorbarSAPGroup.Text = "SAP - Selection Groups";
            // 
            // cmbTorbarSAPItem
            // 
            this.cmbTorbarSAPItem.Text = "SAP - Selection Data";
            // 
            // cmbTorbarSAPTable3d
            // 
            this.cmbTorbarSAPTable3d.Text = "SAP - Table 3D";
            // 
            // cmbTorbarBusinessRules
            // 
            this.cmbTorbarBusinessRules.Text = "Business Rules";
            // 
            // cmbTorbarBusinessLogic
            // 
            this.cmbTorbarBusinessLogic.Text = "Business Logic";
            // 
            // cmbTorbarHelpItems
            // 
            this.cmbTorbarHelpItems.Text = "Help Items";
            // 
            // cmbTorbarHTMLTemplates
            // 
            this.cmbTorbarHTMLTemplates.Text = "HTML Templates";
            // 
            // cmbGridVenturi
            // 
            this.cmbGridVenturi.DisplayMember = "Text";
            this.cmbGridVenturi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGridVenturi.FormattingEnabled = true;
            this.cmbGridVenturi.Items.AddRange(new object[] {
                this.cmbVenturiLists,
                this.cmbVenturiDataC,
                this.cmbVenturiDataF,
                this.cmbVenturiSettings,
                this.cmbVenturiSAPProduct,
                this.cmbVenturiSAPGroup,
                this.cmbVenturiSAPItem,
                this.cmbVenturiSAPTable3d,
                this.cmbVenturiBusinessRules,
                this.cmbVenturiBusinessLogic,
                this.cmbVenturiHelpItems,
                this.cmbVenturiHTML});
            this.cmbGridVenturi.Location = new System.Drawing.Point(166, 8);
            this.cmbGridVenturi.Name = "cmbGridVenturi";
            this.cmbGridVenturi.Size = new System.Drawing.Size(300, 21);
            this.cmbGridVenturi.TabIndex = 11;
            this.cmbGridVenturi.SelectedIndexChanged += new System.EventHandler(this.cmbGridVenturi_SelectedIndexChanged);
            // 
            // cmbVenturiLists
            // 
            this.cmbVenturiLists.Text = "Lists";
            // 
            // cmbVenturiDataC
            // 
            this.cmbVenturiDataC.Text = "Discharge Coefficients";
            // 
            // cmbVenturiDataF
            // 
            this.cmbVenturiDataF.Text = "Flange Data";
            // 
            // cmbVenturiSettings
            // 
            this.cmbVenturiSettings.Text = "Settings";
            // 
            // cmbVenturiSAPProduct
            // 
            this.cmbVenturiSAPProduct.Text = "SAP - Products";
            // 
            // cmbVenturiSAPGroup
            // 
            this.cmbVenturiSAPGroup.Text = "SAP - Selection Groups";
            // 
            // cmbVenturiSAPItem
            // 
            this.cmbVenturiSAPItem.Text = "SAP - Selection Data";
            // 
            // cmbVenturiSAPTable3d
            // 
            this.cmbVenturiSAPTable3d.Text = "SAP - Table 3D";
            // 
            // cmbVenturiBusinessRules
            // 
            this.cmbVenturiBusinessRules.Text = "Business Rules";
            // 
            // cmbVenturiBusinessLogic
            // 
            this.cmbVenturiBusinessLogic.Text = "Business Logic";
            // 
            // cmbVenturiHelpItems
            // 
            this.cmbVenturiHelpItems.Text = "Help Items";
            // 
            // cmbVenturiHTML
            // 
            this.cmbVenturiHTML.Text = "HTML Templates";
            // 
            // cmbGridWedge
            // 
            this.cmbGridWedge.DisplayMember = "Text";
            this.cmbGridWedge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGridWedge.FormattingEnabled = true;
            this.cmbGridWedge.Items.AddRange(new object[] {
                this.cmbWedgeDesignData,
                this.cmbWedgeLists,
                this.cmbWedgeSettings,
                this.cmbWedgeSAPProduct,
                this.cmbWedgeSAPGroup,
                this.cmbWedgeSAPItems,
                this.cmbWedgeSAPTable3d,
                this.cmbWedgeHelpItems,
                this.cmbWedgeBusinessRules,
                this.cmbWedgeBusinessLogic,
                this.cmbWedgeHTMLTemplates});
            this.cmbGridWedge.Location = new System.Drawing.Point(166, 8);
            this.cmbGridWedge.Name = "cmbGridWedge";
            this.cmbGridWedge.Size = new System.Drawing.Size(300, 21);
            this.cmbGridWedge.TabIndex = 12;
            this.cmbGridWedge.SelectedIndexChanged += new System.EventHandler(this.cmbGridWedge_SelectedIndexChanged);
            // 
            // cmbWedgeDesignData
            // 
            this.cmbWedgeDesignData.Text = "Design Data";
            // 
            // cmbWedgeLists
            // 
            this.cmbWedgeLists.Text = "Lists";
            // 
            // cmbWedgeSettings
            // 
            this.cmbWedgeSettings.Text = "Settings";
            // 
            // cmbWedgeSAPProduct
            // 
            this.cmbWedgeSAPProduct.Text = "SAP - Products";
            // 
            // cmbWedgeSAPGroup
            // 
            this.cmbWedgeSAPGroup.Text = "SAP - Selection Groups";
            // 
            // cmbWedgeSAPItems
            // 
            this.cmbWedgeSAPItems.Text = "SAP - Selection Data";
            // 
            // cmbWedgeSAPTable3d
            // 
            this.cmbWedgeSAPTable3d.Text = "SAP - Table 3D";
            // 
            // cmbWedgeHelpItems
            // 
            this.cmbWedgeHelpItems.Text = "Help Items";
            // 
            // cmbWedgeBusinessRules
            // 
            this.cmbWedgeBusinessRules.Text = "Business Rules";
            // 
            // cmbWedgeBusinessLogic
            // 
            this.cmbWedgeBusinessLogic.Text = "Business Logic";
            // 
            // cmbWedgeHTMLTemplates
            // 
            this.cmbWedgeHTMLTemplates.Text = "HTML Templates";
            // 
            // tabGrid
            // 
            this.tabGrid.AttachedControl = this.tcpGrid;
            this.tabGrid.Name = "tabGrid";
            this.tabGrid.Text = "Data";
            // 
            // tcpTemplates
            // 
            this.tcpTemplates.Controls.Add(this.gridTemplates);
            this.tcpTemplates.Controls.Add(this.pnlDocButtons);
            this.tcpTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcpTemplates.Location = new System.Drawing.Point(0, 24);
            this.tcpTemplates.Name = "tcpTemplates";
            this.tcpTemplates.Size = new System.Drawing.Size(900, 523);
            this.tcpTemplates.TabIndex = 2;
            this.tcpTemplates.TabItem = this.tabTemplates;
            // 
            // gridTemplates
            // 
            this.gridTemplates.AllowUserToAddRows = false;
            this.gridTemplates.AutoGenerateColumns = false;
            this.gridTemplates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTemplates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.docGroupColumn,
                this.ValidForValue,
                this.docLCIDColumn,
                this.docDateCreatedColumn,
                this.pKDataGridViewTextBoxColumn,
                this.docTitleDataGridViewTextBoxColumn,
                this.dataGridViewTextBoxColumn3,
                this.docTypeDataGridViewTextBoxColumn,
                this.compressedDataGridViewCheckBoxColumn,
                this.dateModifiedDataGridViewTextBoxColumn});
            this.gridTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTemplates.Location = new System.Drawing.Point(0, 0);
            this.gridTemplates.Name = "gridTemplates";
            this.gridTemplates.Size = new System.Drawing.Size(770, 523);
            this.gridTemplates.TabIndex = 0;
            this.gridTemplates.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridTemplates_CellFormatting);
            this.gridTemplates.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTemplates_CellValueChanged);
            this.gridTemplates.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridTemplates_ColumnHeaderMouseClick);
            this.gridTemplates.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridTemplates_DataError);
            this.gridTemplates.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridTemplates_MouseDoubleClick);
            // 
            // docGroupColumn
            // 
            this.docGroupColumn.DataPropertyName = "DocGroup";
            this.docGroupColumn.HeaderText = "Group";
            this.docGroupColumn.Name = "docGroupColumn";
            // 
            // ValidForValue
            // 
            this.ValidForValue.DataPropertyName = "ValidForValue";
            this.ValidForValue.HeaderText = "Valid for";
            this.ValidForValue.Name = "ValidForValue";
            this.ValidForValue.ReadOnly = true;
            // 
            // docLCIDColumn
            // 
            this.docLCIDColumn.DataPropertyName = "LocaleID";
            this.docLCIDColumn.HeaderText = "Language";
            this.docLCIDColumn.Name = "docLCIDColumn";
            // 
            // docDateCreatedColumn
            // 
            this.docDateCreatedColumn.DataPropertyName = "DateCreated";
            this.docDateCreatedColumn.HeaderText = "Created";
            this.docDateCreatedColumn.Name = "docDateCreatedColumn";
            this.docDateCreatedColumn.ReadOnly = true;
            // 
            // pKDataGridViewTextBoxColumn
            // 
            this.pKDataGridViewTextBoxColumn.DataPropertyName = "PK";
            this.pKDataGridViewTextBoxColumn.HeaderText = "PK";
            this.pKDataGridViewTextBoxColumn.Name = "pKDataGridViewTextBoxColumn";
            this.pKDataGridViewTextBoxColumn.Visible = false;
            // 
            // docTitleDataGridViewTextBoxColumn
            // 
            this.docTitleDataGridViewTextBoxColumn.DataPropertyName = "DocTitle";
            this.docTitleDataGridViewTextBoxColumn.HeaderText = "Title";
            this.docTitleDataGridViewTextBoxColumn.Name = "docTitleDataGridViewTextBoxColumn";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Description";
            this.dataGridViewTextBoxColumn3.HeaderText = "Description";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // docTypeDataGridViewTextBoxColumn
            // 
            this.docTypeDataGridViewTextBoxColumn.DataPropertyName = "DocType";
            this.docTypeDataGridViewTextBoxColumn.HeaderText = "Type";
            this.docTypeDataGridViewTextBoxColumn.Name = "docTypeDataGridViewTextBoxColumn";
            this.docTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // compressedDataGridViewCheckBoxColumn
            // 
            this.compressedDataGridViewCheckBoxColumn.DataPropertyName = "Compressed";
            this.compressedDataGridViewCheckBoxColumn.HeaderText = "Compressed";
            this.compressedDataGridViewCheckBoxColumn.Name = "compressedDataGridViewCheckBoxColumn";
            this.compressedDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // dateModifiedDataGridViewTextBoxColumn
            // 
            this.dateModifiedDataGridViewTextBoxColumn.DataPropertyName = "DateModified";
            this.dateModifiedDataGridViewTextBoxColumn.HeaderText = "Modified";
            this.dateModifiedDataGridViewTextBoxColumn.Name = "dateModifiedDataGridViewTextBoxColumn";
            this.dateModifiedDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pnlDocButtons
            // 
            this.pnlDocButtons.Controls.Add(this.btnDocLoad);
            this.pnlDocButtons.Controls.Add(this.btnDocSave);
            this.pnlDocButtons.Controls.Add(this.btnDocEdit);
            this.pnlDocButtons.Controls.Add(this.btnDocDelete);
            this.pnlDocButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDocButtons.Location = new System.Drawing.Point(770, 0);
            this.pnlDocButtons.Name = "pnlDocButtons";
            this.pnlDocButtons.Size = new System.Drawing.Size(130, 523);
            this.pnlDocButtons.TabIndex = 1;
            this.pnlDocButtons.Text = "Documents";
            // 
            // btnDocLoad
            // 
            this.btnDocLoad.Location = new System.Drawing.Point(10, 30);
            this.btnDocLoad.Name = "btnDocLoad";
            this.btnDocLoad.Size = new System.Drawing.Size(110, 30);
            this.btnDocLoad.TabIndex = 0;
            this.btnDocLoad.Text = "Import...";
            this.btnDocLoad.Click += new System.EventHandler(this.btnDocLoad_Click);
            // 
            // btnDocSave
            // 
            this.btnDocSave.Location = new System.Drawing.Point(10, 66);
            this.btnDocSave.Name = "btnDocSave";
            this.btnDocSave.Size = new System.Drawing.Size(110, 30);
            this.btnDocSave.TabIndex = 1;
            this.btnDocSave.Text = "Export...";
            this.btnDocSave.Click += new System.EventHandler(this.btnDocSave_Click);
            // 
            // btnDocEdit
            // 
            this.btnDocEdit.Location = new System.Drawing.Point(10, 102);
            this.btnDocEdit.Name = "btnDocEdit";
            this.btnDocEdit.Size = new System.Drawing.Size(110, 30);
            this.btnDocEdit.TabIndex = 2;
            this.btnDocEdit.Text = "Edit";
            this.btnDocEdit.Click += new System.EventHandler(this.btnDocEdit_Click);
            this.btnDocEdit.SubItems.AddRange(new DevComponents.DotNetBar.ButtonItem[] {
                this.btnDocCreate});
            // 
            // btnDocDelete
            // 
            this.btnDocDelete.Location = new System.Drawing.Point(10, 138);
            this.btnDocDelete.Name = "btnDocDelete";
            this.btnDocDelete.Size = new System.Drawing.Size(110, 30);
            this.btnDocDelete.TabIndex = 3;
            this.btnDocDelete.Text = "Delete";
            this.btnDocDelete.Click += new System.EventHandler(this.btnDocDelete_Click);
            // 
            // btnDocCreate
            // 
            this.btnDocCreate.Name = "btnDocCreate";
            this.btnDocCreate.Text = "Create new";
            this.btnDocCreate.Click += new System.EventHandler(this.btnDocCreate_Click);
            // 
            // tabTemplates
            // 
            this.tabTemplates.AttachedControl = this.tcpTemplates;
            this.tabTemplates.Name = "tabTemplates";
            this.tabTemplates.Text = "Templates";
            // 
            // tcpBusinessRules
            // 
            this.tcpBusinessRules.Controls.Add(this.pnlBusinessRules);
            this.tcpBusinessRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcpBusinessRules.Location = new System.Drawing.Point(0, 24);
            this.tcpBusinessRules.Name = "tcpBusinessRules";
            this.tcpBusinessRules.Size = new System.Drawing.Size(900, 523);
            this.tcpBusinessRules.TabIndex = 3;
            this.tcpBusinessRules.TabItem = this.tabBusinessRules;
            // 
            // pnlBusinessRules
            // 
            this.pnlBusinessRules.Controls.Add(this.gridBusinessRules);
            this.pnlBusinessRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBusinessRules.Location = new System.Drawing.Point(0, 0);
            this.pnlBusinessRules.Name = "pnlBusinessRules";
            this.pnlBusinessRules.Size = new System.Drawing.Size(900, 523);
            this.pnlBusinessRules.TabIndex = 0;
            // 
            // gridBusinessRules
            // 
            this.gridBusinessRules.AllowUserToAddRows = false;
            this.gridBusinessRules.AutoGenerateColumns = false;
            this.gridBusinessRules.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridBusinessRules.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.ruleTypeDataGridViewTextBoxColumn,
                this.expressionDataGridViewTextBoxColumn,
                this.shortNameDataGridViewTextBoxColumn,
                this.textStringDataGridViewTextBoxColumn,
                this.computeDataGridViewCheckBoxColumn,
                this.Notes});
            this.gridBusinessRules.DataMember = "BusinessRules";
            this.gridBusinessRules.DataSource = this.dsBusinessRulesAndLogic;
            this.gridBusinessRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBusinessRules.Location = new System.Drawing.Point(0, 0);
            this.gridBusinessRules.Name = "gridBusinessRules";
            this.gridBusinessRules.Size = new System.Drawing.Size(900, 523);
            this.gridBusinessRules.TabIndex = 0;
            this.gridBusinessRules.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridBusinessRules_RowEnter);
            // 
            // ruleTypeDataGridViewTextBoxColumn
            // 
            this.ruleTypeDataGridViewTextBoxColumn.DataPropertyName = "RuleType";
            this.ruleTypeDataGridViewTextBoxColumn.HeaderText = "Rule type";
            this.ruleTypeDataGridViewTextBoxColumn.Name = "ruleTypeDataGridViewTextBoxColumn";
            // 
            // expressionDataGridViewTextBoxColumn
            // 
            this.expressionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.expressionDataGridViewTextBoxColumn.DataPropertyName = "Expression";
            this.expressionDataGridViewTextBoxColumn.HeaderText = "Expression";
            this.expressionDataGridViewTextBoxColumn.Name = "expressionDataGridViewTextBoxColumn";
            // 
            // shortNameDataGridViewTextBoxColumn
            // 
            this.shortNameDataGridViewTextBoxColumn.DataPropertyName = "ShortName";
            this.shortNameDataGridViewTextBoxColumn.HeaderText = "Short name";
            this.shortNameDataGridViewTextBoxColumn.Name = "shortNameDataGridViewTextBoxColumn";
            // 
            // textStringDataGridViewTextBoxColumn
            // 
            this.textStringDataGridViewTextBoxColumn.DataPropertyName = "TextString";
            this.textStringDataGridViewTextBoxColumn.HeaderText = "Text string";
            this.textStringDataGridViewTextBoxColumn.Name = "textStringDataGridViewTextBoxColumn";
            this.textStringDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // computeDataGridViewCheckBoxColumn
            // 
            this.computeDataGridViewCheckBoxColumn.DataPropertyName = "Compute";
            this.computeDataGridViewCheckBoxColumn.HeaderText = "Compute";
            this.computeDataGridViewCheckBoxColumn.Name = "computeDataGridViewCheckBoxColumn";
            // 
            // Notes
            // 
            this.Notes.DataPropertyName = "Notes";
            this.Notes.HeaderText = "Notes";
            this.Notes.Name = "Notes";
            // 
            // tabBusinessRules
            // 
            this.tabBusinessRules.AttachedControl = this.tcpBusinessRules;
            this.tabBusinessRules.Name = "tabBusinessRules";
            this.tabBusinessRules.Text = "Business rules";
            // 
            // tabGADrawings
            // 
            this.tabGADrawings.AttachedControl = null;
            this.tabGADrawings.Name = "tabGADrawings";
            this.tabGADrawings.Text = "GA drawings";
            // 
            // wizardSaveConfigXML
            // 
            this.wizardSaveConfigXML.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wizardSaveConfigXML.Controls.Add(this.btnSaveApplConfigXML);
            this.wizardSaveConfigXML.Controls.Add(this.btnSaveCompactXML);
            this.wizardSaveConfigXML.Controls.Add(this.btnSaveOrificeXML);
            this.wizardSaveConfigXML.Controls.Add(this.btnSaveNozzleXML);
            this.wizardSaveConfigXML.Controls.Add(this.btnSaveCarriersXML);
            this.wizardSaveConfigXML.Controls.Add(this.btnSaveMeterRunsXML);
            this.wizardSaveConfigXML.Controls.Add(this.btnSavePurgeMeterXML);
            this.wizardSaveConfigXML.Controls.Add(this.btnSaveRestrictionXML);
            this.wizardSaveConfigXML.Controls.Add(this.btnSaveStackCalcXML);
            this.wizardSaveConfigXML.Controls.Add(this.btnSaveTorbarXML);
            this.wizardSaveConfigXML.Controls.Add(this.btnSaveVenturiXML);
            this.wizardSaveConfigXML.Controls.Add(this.btnSaveWedgeXML);
            this.wizardSaveConfigXML.Controls.Add(this.txtProgressSaveXML);
            this.wizardSaveConfigXML.Controls.Add(this.prgBarSaveXML);
            this.wizardSaveConfigXML.Location = new System.Drawing.Point(0, 56);
            this.wizardSaveConfigXML.Name = "wizardSaveConfigXML";
            this.wizardSaveConfigXML.PageDescription = "Pick the product to save its data as a new version of its package (XML)";
            this.wizardSaveConfigXML.PageTitle = "Save the configuration package";
            this.wizardSaveConfigXML.Size = new System.Drawing.Size(900, 547);
            this.wizardSaveConfigXML.TabIndex = 4;
            // 
            // btnSaveApplConfigXML
            // 
            this.btnSaveApplConfigXML.Location = new System.Drawing.Point(12, 12);
            this.btnSaveApplConfigXML.Name = "btnSaveApplConfigXML";
            this.btnSaveApplConfigXML.Size = new System.Drawing.Size(150, 30);
            this.btnSaveApplConfigXML.TabIndex = 0;
            this.btnSaveApplConfigXML.Text = "SolveDP";
            this.btnSaveApplConfigXML.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveCompactXML
            // 
            this.btnSaveCompactXML.Location = new System.Drawing.Point(168, 12);
            this.btnSaveCompactXML.Name = "btnSaveCompactXML";
            this.btnSaveCompactXML.Size = new System.Drawing.Size(150, 30);
            this.btnSaveCompactXML.TabIndex = 1;
            this.btnSaveCompactXML.Text = "Compact Master";
            this.btnSaveCompactXML.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveOrificeXML
            // 
            this.btnSaveOrificeXML.Location = new System.Drawing.Point(324, 12);
            this.btnSaveOrificeXML.Name = "btnSaveOrificeXML";
            this.btnSaveOrificeXML.Size = new System.Drawing.Size(150, 30);
            this.btnSaveOrificeXML.TabIndex = 2;
            this.btnSaveOrificeXML.Text = "Measurement Orifice";
            this.btnSaveOrificeXML.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveNozzleXML
            // 
            this.btnSaveNozzleXML.Location = new System.Drawing.Point(12, 48);
            this.btnSaveNozzleXML.Name = "btnSaveNozzleXML";
            this.btnSaveNozzleXML.Size = new System.Drawing.Size(150, 30);
            this.btnSaveNozzleXML.TabIndex = 3;
            this.btnSaveNozzleXML.Text = "Nozzle";
            this.btnSaveNozzleXML.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveCarriersXML
            // 
            this.btnSaveCarriersXML.Location = new System.Drawing.Point(168, 48);
            this.btnSaveCarriersXML.Name = "btnSaveCarriersXML";
            this.btnSaveCarriersXML.Size = new System.Drawing.Size(150, 30);
            this.btnSaveCarriersXML.TabIndex = 4;
            this.btnSaveCarriersXML.Text = "Orifice Carriers";
            this.btnSaveCarriersXML.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveMeterRunsXML
            // 
            this.btnSaveMeterRunsXML.Location = new System.Drawing.Point(324, 48);
            this.btnSaveMeterRunsXML.Name = "btnSaveMeterRunsXML";
            this.btnSaveMeterRunsXML.Size = new System.Drawing.Size(150, 30);
            this.btnSaveMeterRunsXML.TabIndex = 5;
            this.btnSaveMeterRunsXML.Text = "Orifice Meter Runs";
            this.btnSaveMeterRunsXML.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSavePurgeMeterXML
            // 
            this.btnSavePurgeMeterXML.Location = new System.Drawing.Point(12, 84);
            this.btnSavePurgeMeterXML.Name = "btnSavePurgeMeterXML";
            this.btnSavePurgeMeterXML.Size = new System.Drawing.Size(150, 30);
            this.btnSavePurgeMeterXML.TabIndex = 6;
            this.btnSavePurgeMeterXML.Text = "Purge Meter";
            this.btnSavePurgeMeterXML.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveRestrictionXML
            // 
            this.btnSaveRestrictionXML.Location = new System.Drawing.Point(168, 84);
            this.btnSaveRestrictionXML.Name = "btnSaveRestrictionXML";
            this.btnSaveRestrictionXML.Size = new System.Drawing.Size(150, 30);
            this.btnSaveRestrictionXML.TabIndex = 7;
            this.btnSaveRestrictionXML.Text = "Restriction Orifice";
            this.btnSaveRestrictionXML.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveStackCalcXML
            // 
            this.btnSaveStackCalcXML.Location = new System.Drawing.Point(324, 84);
            this.btnSaveStackCalcXML.Name = "btnSaveStackCalcXML";
            this.btnSaveStackCalcXML.Size = new System.Drawing.Size(150, 30);
            this.btnSaveStackCalcXML.TabIndex = 8;
            this.btnSaveStackCalcXML.Text = "Stack Calc";
            this.btnSaveStackCalcXML.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveTorbarXML
            // 
            this.btnSaveTorbarXML.Location = new System.Drawing.Point(12, 120);
            this.btnSaveTorbarXML.Name = "btnSaveTorbarXML";
            this.btnSaveTorbarXML.Size = new System.Drawing.Size(150, 30);
            this.btnSaveTorbarXML.TabIndex = 9;
            this.btnSaveTorbarXML.Text = "Torbar";
            this.btnSaveTorbarXML.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveVenturiXML
            // 
            this.btnSaveVenturiXML.Location = new System.Drawing.Point(168, 120);
            this.btnSaveVenturiXML.Name = "btnSaveVenturiXML";
            this.btnSaveVenturiXML.Size = new System.Drawing.Size(150, 30);
            this.btnSaveVenturiXML.TabIndex = 10;
            this.btnSaveVenturiXML.Text = "Venturi";
            this.btnSaveVenturiXML.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveWedgeXML
            // 
            this.btnSaveWedgeXML.Location = new System.Drawing.Point(324, 120);
            this.btnSaveWedgeXML.Name = "btnSaveWedgeXML";
            this.btnSaveWedgeXML.Size = new System.Drawing.Size(150, 30);
            this.btnSaveWedgeXML.TabIndex = 11;
            this.btnSaveWedgeXML.Text = "Wedge";
            this.btnSaveWedgeXML.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtProgressSaveXML
            // 
            this.txtProgressSaveXML.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtProgressSaveXML.BackColor = System.Drawing.Color.White;
            this.txtProgressSaveXML.Border.Class = "TextBoxBorder";
            this.txtProgressSaveXML.ForeColor = System.Drawing.Color.Black;
            this.txtProgressSaveXML.Location = new System.Drawing.Point(486, 12);
            this.txtProgressSaveXML.Multiline = true;
            this.txtProgressSaveXML.Name = "txtProgressSaveXML";
            this.txtProgressSaveXML.ReadOnly = true;
            this.txtProgressSaveXML.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProgressSaveXML.Size = new System.Drawing.Size(402, 494);
            this.txtProgressSaveXML.TabIndex = 12;
            // 
            // prgBarSaveXML
            // 
            this.prgBarSaveXML.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.prgBarSaveXML.Location = new System.Drawing.Point(486, 512);
            this.prgBarSaveXML.Name = "prgBarSaveXML";
            this.prgBarSaveXML.Size = new System.Drawing.Size(402, 23);
            this.prgBarSaveXML.TabIndex = 13;
            this.prgBarSaveXML.Visible = false;
            // 
            // wizardExportCSV
            // 
            this.wizardExportCSV.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wizardExportCSV.Controls.Add(this.btnExportApplConfigCSV);
            this.wizardExportCSV.Controls.Add(this.btnExportCompactCSV);
            this.wizardExportCSV.Controls.Add(this.btnExportOrificeCSV);
            this.wizardExportCSV.Controls.Add(this.btnExportNozzleCSV);
            this.wizardExportCSV.Controls.Add(this.btnExportCarriersCSV);
            this.wizardExportCSV.Controls.Add(this.btnExportMeterRunsCSV);
            this.wizardExportCSV.Controls.Add(this.btnExportPurgeMeterCSV);
            this.wizardExportCSV.Controls.Add(this.btnExportRestrictionCSV);
            this.wizardExportCSV.Controls.Add(this.btnExportStackCalcCSV);
            this.wizardExportCSV.Controls.Add(this.btnExportTorbarCSV);
            this.wizardExportCSV.Controls.Add(this.btnExportVenturiCSV);
            this.wizardExportCSV.Controls.Add(this.btnExportWedgeCSV);
            this.wizardExportCSV.Controls.Add(this.txtProgressExportCSV);
            this.wizardExportCSV.Controls.Add(this.prgBarExportCSV);
            this.wizardExportCSV.Location = new System.Drawing.Point(0, 56);
            this.wizardExportCSV.Name = "wizardExportCSV";
            this.wizardExportCSV.PageDescription = "Pick the product whose data you want to write to CSV files";
            this.wizardExportCSV.PageTitle = "Export CSV data files";
            this.wizardExportCSV.Size = new System.Drawing.Size(900, 547);
            this.wizardExportCSV.TabIndex = 5;
            // 
            // btnExportApplConfigCSV
            // 
            this.btnExportApplConfigCSV.Location = new System.Drawing.Point(12, 12);
            this.btnExportApplConfigCSV.Name = "btnExportApplConfigCSV";
            this.btnExportApplConfigCSV.Size = new System.Drawing.Size(150, 30);
            this.btnExportApplConfigCSV.TabIndex = 0;
            this.btnExportApplConfigCSV.Text = "SolveDP";
            this.btnExportApplConfigCSV.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportCompactCSV
            // 
            this.btnExportCompactCSV.Location = new System.Drawing.Point(168, 12);
            this.btnExportCompactCSV.Name = "btnExportCompactCSV";
            this.btnExportCompactCSV.Size = new System.Drawing.Size(150, 30);
            this.btnExportCompactCSV.TabIndex = 1;
            this.btnExportCompactCSV.Text = "Compact Master";
            this.btnExportCompactCSV.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportOrificeCSV
            // 
            this.btnExportOrificeCSV.Location = new System.Drawing.Point(324, 12);
            this.btnExportOrificeCSV.Name = "btnExportOrificeCSV";
            this.btnExportOrificeCSV.Size = new System.Drawing.Size(150, 30);
            this.btnExportOrificeCSV.TabIndex = 2;
            this.btnExportOrificeCSV.Text = "Measurement Orifice";
            this.btnExportOrificeCSV.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportNozzleCSV
            // 
            this.btnExportNozzleCSV.Location = new System.Drawing.Point(12, 48);
            this.btnExportNozzleCSV.Name = "btnExportNozzleCSV";
            this.btnExportNozzleCSV.Size = new System.Drawing.Size(150, 30);
            this.btnExportNozzleCSV.TabIndex = 3;
            this.btnExportNozzleCSV.Text = "Nozzle";
            this.btnExportNozzleCSV.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportCarriersCSV
            // 
            this.btnExportCarriersCSV.Location = new System.Drawing.Point(168, 48);
            this.btnExportCarriersCSV.Name = "btnExportCarriersCSV";
            this.btnExportCarriersCSV.Size = new System.Drawing.Size(150, 30);
            this.btnExportCarriersCSV.TabIndex = 4;
            this.btnExportCarriersCSV.Text = "Orifice Carriers";
            this.btnExportCarriersCSV.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportMeterRunsCSV
            // 
            this.btnExportMeterRunsCSV.Location = new System.Drawing.Point(324, 48);
            this.btnExportMeterRunsCSV.Name = "btnExportMeterRunsCSV";
            this.btnExportMeterRunsCSV.Size = new System.Drawing.Size(150, 30);
            this.btnExportMeterRunsCSV.TabIndex = 5;
            this.btnExportMeterRunsCSV.Text = "Orifice Meter Runs";
            this.btnExportMeterRunsCSV.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportPurgeMeterCSV
            // 
            this.btnExportPurgeMeterCSV.Location = new System.Drawing.Point(12, 84);
            this.btnExportPurgeMeterCSV.Name = "btnExportPurgeMeterCSV";
            this.btnExportPurgeMeterCSV.Size = new System.Drawing.Size(150, 30);
            this.btnExportPurgeMeterCSV.TabIndex = 6;
            this.btnExportPurgeMeterCSV.Text = "Purge Meter";
            this.btnExportPurgeMeterCSV.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportRestrictionCSV
            // 
            this.btnExportRestrictionCSV.Location = new System.Drawing.Point(168, 84);
            this.btnExportRestrictionCSV.Name = "btnExportRestrictionCSV";
            this.btnExportRestrictionCSV.Size = new System.Drawing.Size(150, 30);
            this.btnExportRestrictionCSV.TabIndex = 7;
            this.btnExportRestrictionCSV.Text = "Restriction Orifice";
            this.btnExportRestrictionCSV.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportStackCalcCSV
            // 
            this.btnExportStackCalcCSV.Location = new System.Drawing.Point(324, 84);
            this.btnExportStackCalcCSV.Name = "btnExportStackCalcCSV";
            this.btnExportStackCalcCSV.Size = new System.Drawing.Size(150, 30);
            this.btnExportStackCalcCSV.TabIndex = 8;
            this.btnExportStackCalcCSV.Text = "Stack Calc";
            this.btnExportStackCalcCSV.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportTorbarCSV
            // 
            this.btnExportTorbarCSV.Location = new System.Drawing.Point(12, 120);
            this.btnExportTorbarCSV.Name = "btnExportTorbarCSV";
            this.btnExportTorbarCSV.Size = new System.Drawing.Size(150, 30);
            this.btnExportTorbarCSV.TabIndex = 9;
            this.btnExportTorbarCSV.Text = "Torbar";
            this.btnExportTorbarCSV.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportVenturiCSV
            // 
            this.btnExportVenturiCSV.Location = new System.Drawing.Point(168, 120);
            this.btnExportVenturiCSV.Name = "btnExportVenturiCSV";
            this.btnExportVenturiCSV.Size = new System.Drawing.Size(150, 30);
            this.btnExportVenturiCSV.TabIndex = 10;
            this.btnExportVenturiCSV.Text = "Venturi";
            this.btnExportVenturiCSV.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportWedgeCSV
            // 
            this.btnExportWedgeCSV.Location = new System.Drawing.Point(324, 120);
            this.btnExportWedgeCSV.Name = "btnExportWedgeCSV";
            this.btnExportWedgeCSV.Size = new System.Drawing.Size(150, 30);
            this.btnExportWedgeCSV.TabIndex = 11;
            this.btnExportWedgeCSV.Text = "Wedge";
            this.btnExportWedgeCSV.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // txtProgressExportCSV
            // 
            this.txtProgressExportCSV.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtProgressExportCSV.BackColor = System.Drawing.Color.White;
            this.txtProgressExportCSV.Border.Class = "TextBoxBorder";
            this.txtProgressExportCSV.ForeColor = System.Drawing.Color.Black;
            this.txtProgressExportCSV.Location = new System.Drawing.Point(486, 12);
            this.txtProgressExportCSV.Multiline = true;
            this.txtProgressExportCSV.Name = "txtProgressExportCSV";
            this.txtProgressExportCSV.ReadOnly = true;
            this.txtProgressExportCSV.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProgressExportCSV.Size = new System.Drawing.Size(402, 494);
            this.txtProgressExportCSV.TabIndex = 12;
            // 
            // prgBarExportCSV
            // 
            this.prgBarExportCSV.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.prgBarExportCSV.Location = new System.Drawing.Point(486, 512);
            this.prgBarExportCSV.Name = "prgBarExportCSV";
            this.prgBarExportCSV.Size = new System.Drawing.Size(402, 23);
            this.prgBarExportCSV.TabIndex = 13;
            this.prgBarExportCSV.Visible = false;
            // 
            // wizardEnd
            // 
            this.wizardEnd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wizardEnd.Controls.Add(this.labelX1);
            this.wizardEnd.Controls.Add(this.btnCreateDir);
            this.wizardEnd.Controls.Add(this.lblwyUpdateVersion);
            this.wizardEnd.Controls.Add(this.btnRunwyBuild);
            this.wizardEnd.Location = new System.Drawing.Point(0, 56);
            this.wizardEnd.Name = "wizardEnd";
            this.wizardEnd.PageDescription = "The configuration work is done";
            this.wizardEnd.PageTitle = "Finished";
            this.wizardEnd.Size = new System.Drawing.Size(900, 547);
            this.wizardEnd.TabIndex = 6;
            // 
            // labelX1
            // 
            this.labelX1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelX1.Location = new System.Drawing.Point(12, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(876, 30);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Finished: press Finish to close.";
            // 
            // btnCreateDir
            // 
            this.btnCreateDir.Location = new System.Drawing.Point(12, 54);
            this.btnCreateDir.Name = "btnCreateDir";
            this.btnCreateDir.Size = new System.Drawing.Size(150, 30);
            this.btnCreateDir.TabIndex = 1;
            this.btnCreateDir.Text = "Create folders";
            this.btnCreateDir.Enabled = false;
            // 
            // lblwyUpdateVersion
            // 
            this.lblwyUpdateVersion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblwyUpdateVersion.Location = new System.Drawing.Point(12, 96);
            this.lblwyUpdateVersion.Name = "lblwyUpdateVersion";
            this.lblwyUpdateVersion.Size = new System.Drawing.Size(300, 23);
            this.lblwyUpdateVersion.TabIndex = 2;
            this.lblwyUpdateVersion.Text = "No update version built.";
            // 
            // btnRunwyBuild
            // 
            this.btnRunwyBuild.Location = new System.Drawing.Point(12, 125);
            this.btnRunwyBuild.Name = "btnRunwyBuild";
            this.btnRunwyBuild.Size = new System.Drawing.Size(150, 30);
            this.btnRunwyBuild.TabIndex = 3;
            this.btnRunwyBuild.Text = "Build update";
            this.btnRunwyBuild.Enabled = false;
            // 
            // cmbVersionHistory
            // 
            this.cmbVersionHistory.Text = "Version History";
            // 
            // ofProbeData
            // 
            this.ofProbeData.Filter = "Data files (*.xml)|*.xml|All files (*.*)|*.*";
            this.ofProbeData.Title = "Select a sample data file";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.wizardConfig);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Application Configurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dsConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uVelocity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWaterSteam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFluids)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTxtStrs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDiffPress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uViscosity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsBusinessRulesAndLogic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uMass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSatSteam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsListsAndSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uParticulate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWaterVapour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPipeSizes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDPFlowProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMaterials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrificeData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsUserData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFlangeSizes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWedgeData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTorbarData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRestrictionData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCompactMasterData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsStackCalcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCarrierData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMeterRunsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNozzleData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsVenturiData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFPD175Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPurgeMeterData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBusinessRules)).EndInit();
            this.wizardConfig.ResumeLayout(false);
            this.wizardIntro.ResumeLayout(false);
            this.wizardLoadConfigXML.ResumeLayout(false);
            this.wizardImportCSV.ResumeLayout(false);
            this.wizardEdit.ResumeLayout(false);
            this.tabContents.ResumeLayout(false);
            this.tcpGrid.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.tcpTemplates.ResumeLayout(false);
            this.pnlDocButtons.ResumeLayout(false);
            this.tcpBusinessRules.ResumeLayout(false);
            this.pnlBusinessRules.ResumeLayout(false);
            this.wizardSaveConfigXML.ResumeLayout(false);
            this.wizardExportCSV.ResumeLayout(false);
            this.wizardEnd.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load event handler. We do not want any Load errors to shut down the app!
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">no parameters</param>
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            try
            {
                //
                // if Trace logging enabled add a Writer
                //
                EnableTracing();

                //
                // Set up the Language dataset
                //
                this.CreateLanguageDataset();

                //
                // Set up the Template Types
                //
                this.CreateTemplateTypes();

                // clear the data member, grid will bind when a data source is assigned
                gridTemplates.DataMember = string.Empty;
                gridTemplates.DataSource = null;

                //
                // add the history field to all grids
                //
                this.cmbGridCarriers.Items.Add(this.cmbVersionHistory);
                this.cmbGridCompact.Items.Add(this.cmbVersionHistory);
                this.cmbGridMeterRuns.Items.Add(this.cmbVersionHistory);
                this.cmbGridOrifice.Items.Add(this.cmbVersionHistory);
                this.cmbGridRestriction.Items.Add(this.cmbVersionHistory);
                this.cmbGridSolveDP.Items.Add(this.cmbVersionHistory);
                this.cmbGridStackCalc.Items.Add(this.cmbVersionHistory);
                this.cmbGridTorbar.Items.Add(this.cmbVersionHistory);
                this.cmbGridWedge.Items.Add(this.cmbVersionHistory);
                this.cmbGridNozzle.Items.Add(this.cmbVersionHistory);
                this.cmbGridPurgeMeter.Items.Add(this.cmbVersionHistory);
                this.cmbGridVenturi.Items.Add(this.cmbVersionHistory);

                //
                // set default paths
                //
                LoadUserSettings();

                //
                // only show product equations, this forces the user to select it,
                // and allows the data grids to have a helper that limits which items
                // are displayed, i.e. for a Torbar, only show Torbar stuff!
                //
                this.ConfigureForProductType(ProductType.Empty);
            }
            catch (Exception eX)
            {
                CustomItems.ErrorHandling.ErrorReporter("frmMain_Load", eX, true);
            }
        }

        /// <summary>
        /// OnShown event is fired after the Load Event, and the form is displayed.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">no parameters</param>
        private void frmMain_Shown(object sender, System.EventArgs e)
        { }

        /// <summary>
        /// Fills a combo with the possible languages
        /// </summary>
        private void CreateLanguageDataset()
        {
            try
            {
                //
                // create a dataset of Languges by getting the values and names
                // from the Languages Enumeration
                //
                this.dsLanguages.Clear();
                foreach (int lanID in Enum.GetValues(typeof(CustomItems.UnitsEtc.Languages)))
                {
                    Lookup.LkupRow aRow = this.dsLanguages.Lkup.NewLkupRow();
                    aRow.Value = lanID;
                    aRow.Description = SpaceOut(Enum.GetName(typeof(CustomItems.UnitsEtc.Languages), lanID));
                    this.dsLanguages.Lkup.AddLkupRow(aRow);
                }

                //
                // sort the dataset by its description
                //
                this.dsLanguages.Lkup.DefaultView.Sort = this.dsLanguages.Lkup.DescriptionColumn.ColumnName;

                //
                // set up the dropdown combo on the Grid
                //
                this.docLCIDColumn.DisplayMember = this.dsLanguages.Lkup.DescriptionColumn.ColumnName;
                this.docLCIDColumn.ValueMember = this.dsLanguages.Lkup.ValueColumn.ColumnName;
                this.docLCIDColumn.DataSource = this.dsLanguages.Lkup.DefaultView;
            }
            catch (Exception eX)
            {
                CustomItems.ErrorHandling.ErrorReporter("CreateLanguageDataset", eX, true);
            }
        }

        /// <summary>
        /// Fills a combo with the possible document enumeration choices
        /// </summary>
        private void CreateTemplateTypes()
        {
            //
            // create a dataset of Types by getting the values and names
            // from the Template Types Enumeration, exclude the _NONE value
            //
            this.dsDocGroups.Clear();
            foreach (int docGroup in Enum.GetValues(typeof(CustomItems.DocumentGroup)))
            {
                if (docGroup != (int)CustomItems.DocumentGroup._NONE)
                {
                    Lookup.LkupRow aRow = (Lookup.LkupRow)this.dsDocGroups.Lkup.NewRow();
                    aRow.Value = docGroup;
                    aRow.Description = SpaceOut(Enum.GetName(typeof(CustomItems.DocumentGroup), docGroup));
                    this.dsDocGroups.Lkup.AddLkupRow(aRow);
                }
            }
            //
            // sort the dataset by its description
            //
            this.dsDocGroups.Lkup.DefaultView.Sort = this.dsDocGroups.Lkup.DescriptionColumn.ColumnName;

            //
            // set up the dropdown combo on the Grid
            //
            this.docGroupColumn.DisplayMember = this.dsDocGroups.Lkup.DescriptionColumn.ColumnName;
            this.docGroupColumn.ValueMember = this.dsDocGroups.Lkup.ValueColumn.ColumnName;
            this.docGroupColumn.DataSource = this.dsDocGroups.Lkup.DefaultView;
        }

        /// <summary>
        /// Add spaces in between individual words for a prettier sounding name,
        /// i.e. spaceOut("MyDPCal") returns "My DPCal"
        /// </summary>
        /// <param name="input">input string</param>
        /// <returns>string with uppercase letters separated</returns>
        private string SpaceOut(string input)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(input);
            for (int i = 1; i < sb.Length; i++)
            {
                if (char.IsUpper(sb[i]) && !char.IsUpper(sb[i - 1]))
                {
                    sb.Insert(i, ' ');
                    i++;
                }
            }
            return (sb.ToString());
        }

        /// <summary>
        /// Check for changes. Always check if user wants to save when user is closing, and
        /// always check when the user makes changes.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">FormClosingEventArgs</param>
        private void frmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!this.CheckAndSave())
            {
                //
                // tell Windows to stop closing!
                //
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Close this form
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">FormClosedEventArgs</param>
        private void frmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            SaveUserSettings();
        }

        /// <summary>
        /// enables tracing, if the application is set up to log.
        /// </summary>
        public void EnableTracing()
        {
            try
            {
                //
                // enable tracing if set up
                //
                if (Application_Configurator.Properties.Settings.Default.Tracing)
                {
                    this._logFile = Path.Combine(GetLogFilePath(), string.Format("{0:yyyyMMddHHmm}.log", System.DateTime.Now.ToUniversalTime()));
                    //
                    // close tracing file if needed
                    //
                    if (this.traceLogWriter != null)
                    {
                        System.Diagnostics.Trace.Listeners.Remove(this.traceLogWriter);
                        this.traceLogWriter.Close();
                        this.traceLogWriter = null;
                    }
                    this.traceLogWriter = new System.Diagnostics.TextWriterTraceListener
                    {
                        Writer = new StreamWriter(this._logFile)
                    };
                    System.Diagnostics.Trace.AutoFlush = true;
                    System.Diagnostics.Trace.Listeners.Add(this.traceLogWriter);
                }
            }
            catch { }
            this.SendTraceLogs();
            this.RemoveTraceLogs();
        }

        /// <summary>
        /// Hook for forwarding the trace logs; currently does nothing.
        /// </summary>
        private void SendTraceLogs()
        {
        }
    }
}
