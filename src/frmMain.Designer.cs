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
