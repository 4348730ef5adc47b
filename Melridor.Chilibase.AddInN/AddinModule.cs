/*
 * Outlook add-in module that puts a Chilibase popup on the explorer "Menu Bar" for mail and
 * contact items and hosts a MainControlAdapter panel in the explorer window. The designer code
 * creates every menu button disabled. On AddinInitialize the module builds the shared
 * AddinModuleAdapter once, handing it the buttons and two callbacks that switch the panel on or
 * off and move it. Each ExplorerActivate asks that adapter to refresh the menu and reapplies the
 * panel layout if it changed. AddinBeginShutdown passes shutdown on to the adapter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Runtime.InteropServices;
using System.Resources;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using AddinExpress.OL;
using AddinExpress.MSO;

namespace Melridor.Chilibase.AddInN
{
	/// <summary>
	///   Represents the entry point for the Chilibase add-in implementation.</summary>
	/// <remarks>
	///		<para>
	///     A shared instance of ADXAddinModule contains add-in resources that may be shared 
	///     by all Add-in Express add-ins connected to the host application.
	///		</para>
	///		<para><b>Platform Note:</b></para>
	///     <para>
	///       If you are running your host application under Windows XP SP2 or higher,
	///       with visual styles enabled, all forms and user controls designed within 
	///       this AddinModule will have visual styles enabled. 
	///     </para>
	/// </remarks>
	//NOTE: The GuidAttribute sets the CLSID for this class. To get a new GUID in .NET, you can use 
	//      GuidGen.exe, which creates new GUIDs in registry format. When adding this GUID into the 
	//      code style format, be sure to include the hyphens and add the curly brackets.
	[ProgId("Melridor.Chilibase"), Guid("66B04BCE-D263-4754-BA60-8AF3525E8608")]
	public class AddinModule : ADXAddinModule
	{
		private ADXOlFormsManager adxOlFormsManager;
		/// <summary>
		/// Panel region whose Enabled and ExplorerLayout are changed at runtime only through
		/// SetMainViewerEnabled and SetMainViewerPosition.
		/// </summary>
		private ADXOlFormsCollectionItem MainViewerOlFormsCollectionItem;
		private ADXOlExplorerCommandBar adxOlExplorerCommandBar;
		private ADXCommandBarPopup ChilibaseCommandBarPopup;
		public ADXCommandBarButton FullIndexCommandBarButton;
		public ADXCommandBarButton InfoCommandBarButton;
		private ADXCommandBarButton QuickIndexCommandBarButton;
		private ADXCommandBarButton ShowMeCommandBarButton;
		private ADXCommandBarButton ShowSpamCommandBarButton;
		private ADXCommandBarButton AutoRankCommandBarButton;
		private ADXCommandBarButton RegistrationInfoCommandBarButton;
		private ADXCommandBarButton OptionsCommandBarButton;
		private ADXCommandBarButton HelpCommandBarButton;
		private ADXCommandBarButton ReportErrorCommandBarButton;
		private ADXOutlookAppEvents adxOutlookEvents;
		private ADXCommandBarPopup PositionCommandBarPopup;
		private ADXCommandBarButton BottomNavigatorPaneCommandBarButton;
		private ADXCommandBarButton ReadingPaneCommandBarButton;
		private ADXCommandBarButton TopReadingPaneCommandBarButton;
		private ADXCommandBarButton LeftReadingPaneCommandBarButton;
		private ADXCommandBarButton RightReadingPaneCommandBarButton;
		private ADXCommandBarButton BottomReadingPaneCommandBarButton;
		private ADXCommandBarButton SubPaneCommandBarButton;
		private ADXCommandBarButton TopSubPaneCommandBarButton;
		private ADXCommandBarButton LeftSubPaneCommandBarButton;
		private ADXCommandBarButton RightSubPaneCommandBarButton;
		private ADXCommandBarButton BottomSubPaneCommandBarButton;
		private ADXCommandBarButton OffCommandBarButton;
		private ADXCommandBarButton NavigatorPaneCommandBarButton;
		private ADXCommandBarPopup ColumnsCommandBarPopup;
		private ADXCommandBarButton ShowRankColumnCommandBarButton;
		private ADXCommandBarButton ShowDescriptionColumnCommandBarButton;
		private ADXCommandBarButton ShowLastContactColumnCommandBarButton;
		private ADXCommandBarButton ShowLastAbstractReceiverColumnCommandBarButton;
		private ADXCommandBarButton ShowLastReceiverColumnCommandBarButton;
		private ADXCommandBarButton ShowLastFromColumnCommandBarButton;
		private ADXCommandBarButton ShowRelevanceColumnCommandBarButton;
		/// <summary>
		/// Owns every component created in InitializeComponent; GetContainer creates it if it is
		/// still null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		///   Required by the Component Designer.</summary>
		public AddinModule()
		{
			// Visual styles are switched on before InitializeComponent creates any component.
			Application.EnableVisualStyles();
			InitializeComponent();
		}

        /// <summary>
        /// Builds the menu tree (bar, Chilibase popup, Position and Columns sub-popups) and sets
        /// each button's Enabled to false, so nothing is clickable until the adapter takes the
        /// buttons over. The panel item also starts disabled with the reading-pane-right layout.
        /// The two module event handlers are attached last.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.adxOlFormsManager = new AddinExpress.OL.ADXOlFormsManager(this.components);
            this.MainViewerOlFormsCollectionItem = new AddinExpress.OL.ADXOlFormsCollectionItem(this.components);
            this.adxOlExplorerCommandBar = new AddinExpress.MSO.ADXOlExplorerCommandBar(this.components);
            this.ChilibaseCommandBarPopup = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.QuickIndexCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.FullIndexCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.OptionsCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.AutoRankCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.ShowMeCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.ShowSpamCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.PositionCommandBarPopup = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.ReadingPaneCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.TopReadingPaneCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.LeftReadingPaneCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.RightReadingPaneCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.BottomReadingPaneCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.SubPaneCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.TopSubPaneCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.LeftSubPaneCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.RightSubPaneCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.BottomSubPaneCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.NavigatorPaneCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.BottomNavigatorPaneCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.OffCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.ColumnsCommandBarPopup = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.ShowRankColumnCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.ShowDescriptionColumnCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.ShowLastContactColumnCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.ShowLastAbstractReceiverColumnCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.ShowLastReceiverColumnCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.ShowLastFromColumnCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.HelpCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.ReportErrorCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.RegistrationInfoCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.InfoCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxOutlookEvents = new AddinExpress.MSO.ADXOutlookAppEvents(this.components);
            this.ShowRelevanceColumnCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            // 
            // adxOlFormsManager
            // 
            this.adxOlFormsManager.Items.Add(this.MainViewerOlFormsCollectionItem);
            this.adxOlFormsManager.SetOwner(this);
            // 
            // MainViewerOlFormsCollectionItem
            // 
            this.MainViewerOlFormsCollectionItem.Cached = AddinExpress.OL.ADXOlCachingStrategy.ExplorerSession;
            this.MainViewerOlFormsCollectionItem.Enabled = false;
            this.MainViewerOlFormsCollectionItem.ExplorerItemTypes = AddinExpress.OL.ADXOlExplorerItemTypes.olMailItem | AddinExpress.OL.ADXOlExplorerItemTypes.olContactItem;
            this.MainViewerOlFormsCollectionItem.ExplorerLayout = AddinExpress.OL.ADXOlExplorerLayout.olExplorerLayoutReadingPaneRight;
            this.MainViewerOlFormsCollectionItem.FormClassName = "Melridor.Chilibase.AddInN.MainControlAdapter";
            // 
            // adxOlExplorerCommandBar
            // 
            this.adxOlExplorerCommandBar.CommandBarName = "Menu Bar";
            this.adxOlExplorerCommandBar.CommandBarTag = "f4e963b1-c3ba-45e1-b862-cece032125f1";
            this.adxOlExplorerCommandBar.Controls.Add(this.ChilibaseCommandBarPopup);
            this.adxOlExplorerCommandBar.ItemTypes = AddinExpress.MSO.ADXOlExplorerItemTypes.olMailItem | AddinExpress.MSO.ADXOlExplorerItemTypes.olContactItem;
            this.adxOlExplorerCommandBar.Temporary = true;
            this.adxOlExplorerCommandBar.UpdateCounter = 6;
            // 
            // ChilibaseCommandBarPopup
            // 
            this.ChilibaseCommandBarPopup.BeforeID = 30010;
            this.ChilibaseCommandBarPopup.Caption = "Chilibase";
            this.ChilibaseCommandBarPopup.Controls.Add(this.QuickIndexCommandBarButton);
            this.ChilibaseCommandBarPopup.Controls.Add(this.FullIndexCommandBarButton);
            this.ChilibaseCommandBarPopup.Controls.Add(this.OptionsCommandBarButton);
            this.ChilibaseCommandBarPopup.Controls.Add(this.AutoRankCommandBarButton);
            this.ChilibaseCommandBarPopup.Controls.Add(this.ShowMeCommandBarButton);
            this.ChilibaseCommandBarPopup.Controls.Add(this.ShowSpamCommandBarButton);
            this.ChilibaseCommandBarPopup.Controls.Add(this.PositionCommandBarPopup);
            this.ChilibaseCommandBarPopup.Controls.Add(this.ColumnsCommandBarPopup);
            this.ChilibaseCommandBarPopup.Controls.Add(this.HelpCommandBarButton);
            this.ChilibaseCommandBarPopup.Controls.Add(this.ReportErrorCommandBarButton);
            this.ChilibaseCommandBarPopup.Controls.Add(this.RegistrationInfoCommandBarButton);
            this.ChilibaseCommandBarPopup.Controls.Add(this.InfoCommandBarButton);
            this.ChilibaseCommandBarPopup.ControlTag = "4ad44832-f673-44a4-a033-9d638ee2f1f2";
            this.ChilibaseCommandBarPopup.OlExplorerItemTypes = AddinExpress.MSO.ADXOlExplorerItemTypes.olMailItem | AddinExpress.MSO.ADXOlExplorerItemTypes.olContactItem;
            this.ChilibaseCommandBarPopup.OlInspectorItemTypes = AddinExpress.MSO.ADXOlInspectorItemTypes.olContact | AddinExpress.MSO.ADXOlInspectorItemTypes.olDistributionList;
            this.ChilibaseCommandBarPopup.Temporary = true;
            this.ChilibaseCommandBarPopup.UpdateCounter = 5;
            // 
            // QuickIndexCommandBarButton
            // 
            this.QuickIndexCommandBarButton.Caption = "Quick Index...";
            this.QuickIndexCommandBarButton.ControlTag = "525f4d9d-c489-41f6-b226-dc32615ef643";
            this.QuickIndexCommandBarButton.Enabled = false;
            this.QuickIndexCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.QuickIndexCommandBarButton.ShortcutText = "Ctrl+Q";
            this.QuickIndexCommandBarButton.Temporary = true;
            this.QuickIndexCommandBarButton.UpdateCounter = 5;
            // 
            // FullIndexCommandBarButton
            // 
            this.FullIndexCommandBarButton.Caption = "Full Index...";
            this.FullIndexCommandBarButton.ControlTag = "937ac277-737a-48c9-9908-5d190d7dc310";
            this.FullIndexCommandBarButton.Enabled = false;
            this.FullIndexCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.FullIndexCommandBarButton.Temporary = true;
            this.FullIndexCommandBarButton.UpdateCounter = 8;
            // 
            // OptionsCommandBarButton
            // 
            this.OptionsCommandBarButton.BeginGroup = true;
            this.OptionsCommandBarButton.Caption = "Settings...";
            this.OptionsCommandBarButton.ControlTag = "b9f9b2a6-8a7d-4a04-a495-7bf5ed5ff2cd";
            this.OptionsCommandBarButton.Enabled = false;
            this.OptionsCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.OptionsCommandBarButton.Temporary = true;
            this.OptionsCommandBarButton.UpdateCounter = 5;
            // 
            // AutoRankCommandBarButton
            // 
            this.AutoRankCommandBarButton.Caption = "Auto Rank";
            this.AutoRankCommandBarButton.ControlTag = "b8df60e7-b6e0-4dde-a148-4a4b07d1fbe9";
            this.AutoRankCommandBarButton.Enabled = false;
            this.AutoRankCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.AutoRankCommandBarButton.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonAutomatic;
            this.AutoRankCommandBarButton.Temporary = true;
            this.AutoRankCommandBarButton.UpdateCounter = 7;
            // 
            // ShowMeCommandBarButton
            // 
            this.ShowMeCommandBarButton.Caption = "Show Me Person";
            this.ShowMeCommandBarButton.ControlTag = "4c031c9a-a8e5-448b-bd74-173845b983c1";
            this.ShowMeCommandBarButton.Enabled = false;
            this.ShowMeCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ShowMeCommandBarButton.Temporary = true;
            this.ShowMeCommandBarButton.UpdateCounter = 4;
            // 
            // ShowSpamCommandBarButton
            // 
            this.ShowSpamCommandBarButton.Caption = "Show Spam Person";
            this.ShowSpamCommandBarButton.ControlTag = "82ec1ccf-ebcb-45c9-b6ea-a1ba763b02d1";
            this.ShowSpamCommandBarButton.Enabled = false;
            this.ShowSpamCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ShowSpamCommandBarButton.Temporary = true;
            this.ShowSpamCommandBarButton.UpdateCounter = 4;
            // 
            // PositionCommandBarPopup
            // 
            this.PositionCommandBarPopup.Caption = "Person Panel Position";
            this.PositionCommandBarPopup.Controls.Add(this.ReadingPaneCommandBarButton);
            this.PositionCommandBarPopup.Controls.Add(this.TopReadingPaneCommandBarButton);
            this.PositionCommandBarPopup.Controls.Add(this.LeftReadingPaneCommandBarButton);
            this.PositionCommandBarPopup.Controls.Add(this.RightReadingPaneCommandBarButton);
            this.PositionCommandBarPopup.Controls.Add(this.BottomReadingPaneCommandBarButton);
            this.PositionCommandBarPopup.Controls.Add(this.SubPaneCommandBarButton);
            this.PositionCommandBarPopup.Controls.Add(this.TopSubPaneCommandBarButton);
            this.PositionCommandBarPopup.Controls.Add(this.LeftSubPaneCommandBarButton);
            this.PositionCommandBarPopup.Controls.Add(this.RightSubPaneCommandBarButton);
            this.PositionCommandBarPopup.Controls.Add(this.BottomSubPaneCommandBarButton);
            this.PositionCommandBarPopup.Controls.Add(this.NavigatorPaneCommandBarButton);
            this.PositionCommandBarPopup.Controls.Add(this.BottomNavigatorPaneCommandBarButton);
            this.PositionCommandBarPopup.Controls.Add(this.OffCommandBarButton);
            this.PositionCommandBarPopup.ControlTag = "52c9c73b-5ef0-4c4a-a5d0-3831877db8e2";
            this.PositionCommandBarPopup.Temporary = true;
            this.PositionCommandBarPopup.UpdateCounter = 2;
            // 
            // ReadingPaneCommandBarButton
            // 
            this.ReadingPaneCommandBarButton.Caption = "Reading Pane";
            this.ReadingPaneCommandBarButton.ControlTag = "bfc053d4-a865-4f2e-842b-8bfb5a2bd5a2";
            this.ReadingPaneCommandBarButton.Enabled = false;
            this.ReadingPaneCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ReadingPaneCommandBarButton.Temporary = true;
            this.ReadingPaneCommandBarButton.UpdateCounter = 6;
            // 
            // TopReadingPaneCommandBarButton
            // 
            this.TopReadingPaneCommandBarButton.Caption = "Top";
            this.TopReadingPaneCommandBarButton.ControlTag = "4acbca75-9373-4743-9498-cd3336d4282d";
            this.TopReadingPaneCommandBarButton.Enabled = false;
            this.TopReadingPaneCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TopReadingPaneCommandBarButton.Temporary = true;
            this.TopReadingPaneCommandBarButton.UpdateCounter = 3;
            // 
            // LeftReadingPaneCommandBarButton
            // 
            this.LeftReadingPaneCommandBarButton.Caption = "Left";
            this.LeftReadingPaneCommandBarButton.ControlTag = "dae537a7-c541-4210-b1bb-78bba81fa05b";
            this.LeftReadingPaneCommandBarButton.Enabled = false;
            this.LeftReadingPaneCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.LeftReadingPaneCommandBarButton.Temporary = true;
            this.LeftReadingPaneCommandBarButton.UpdateCounter = 4;
            // 
            // RightReadingPaneCommandBarButton
            // 
            this.RightReadingPaneCommandBarButton.Caption = "Right";
            this.RightReadingPaneCommandBarButton.ControlTag = "1bdf62d1-4b74-43a6-a15e-aeef7141f48d";
            this.RightReadingPaneCommandBarButton.Enabled = false;
            this.RightReadingPaneCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.RightReadingPaneCommandBarButton.Temporary = true;
            this.RightReadingPaneCommandBarButton.UpdateCounter = 4;
            // 
            // BottomReadingPaneCommandBarButton
            // 
            this.BottomReadingPaneCommandBarButton.Caption = "Bottom";
            this.BottomReadingPaneCommandBarButton.ControlTag = "affebbde-87ae-429a-9263-1628d2792715";
            this.BottomReadingPaneCommandBarButton.Enabled = false;
            this.BottomReadingPaneCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BottomReadingPaneCommandBarButton.Temporary = true;
            this.BottomReadingPaneCommandBarButton.UpdateCounter = 4;
            // 
            // SubPaneCommandBarButton
            // 
            this.SubPaneCommandBarButton.BeginGroup = true;
            this.SubPaneCommandBarButton.Caption = "Sub Pane";
            this.SubPaneCommandBarButton.ControlTag = "ed16a660-5935-4589-b86c-ce10bdf2fe17";
            this.SubPaneCommandBarButton.Enabled = false;
            this.SubPaneCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.SubPaneCommandBarButton.Temporary = true;
            this.SubPaneCommandBarButton.UpdateCounter = 5;
            // 
            // TopSubPaneCommandBarButton
            // 
            this.TopSubPaneCommandBarButton.Caption = "Top";
            this.TopSubPaneCommandBarButton.ControlTag = "38c2372e-7297-4b0b-84e7-b487a9be5d2b";
            this.TopSubPaneCommandBarButton.Enabled = false;
            this.TopSubPaneCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TopSubPaneCommandBarButton.Temporary = true;
            this.TopSubPaneCommandBarButton.UpdateCounter = 3;
            // 
            // LeftSubPaneCommandBarButton
            // 
            this.LeftSubPaneCommandBarButton.Caption = "Left";
            this.LeftSubPaneCommandBarButton.ControlTag = "3b14eb5e-2f09-4961-8784-62da8b66bfc0";
            this.LeftSubPaneCommandBarButton.Enabled = false;
            this.LeftSubPaneCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.LeftSubPaneCommandBarButton.Temporary = true;
            this.LeftSubPaneCommandBarButton.UpdateCounter = 3;
            // 
            // RightSubPaneCommandBarButton
            // 
            this.RightSubPaneCommandBarButton.Caption = "Right";
            this.RightSubPaneCommandBarButton.ControlTag = "8fd80ac4-d350-44f2-afa5-1aa639608ad3";
            this.RightSubPaneCommandBarButton.Enabled = false;
            this.RightSubPaneCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.RightSubPaneCommandBarButton.Temporary = true;
            this.RightSubPaneCommandBarButton.UpdateCounter = 3;
            // 
            // BottomSubPaneCommandBarButton
            // 
            this.BottomSubPaneCommandBarButton.Caption = "Bottom";
            this.BottomSubPaneCommandBarButton.ControlTag = "00671baa-5f94-4eff-b65c-219229187cda";
            this.BottomSubPaneCommandBarButton.Enabled = false;
            this.BottomSubPaneCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BottomSubPaneCommandBarButton.Temporary = true;
            this.BottomSubPaneCommandBarButton.UpdateCounter = 3;
            // 
            // NavigatorPaneCommandBarButton
            // 
            this.NavigatorPaneCommandBarButton.BeginGroup = true;
            this.NavigatorPaneCommandBarButton.Caption = "Navigation Pane";
            this.NavigatorPaneCommandBarButton.ControlTag = "c727287f-8ef8-4f23-89a6-0b72ebf3aba4";
            this.NavigatorPaneCommandBarButton.Enabled = false;
            this.NavigatorPaneCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.NavigatorPaneCommandBarButton.Temporary = true;
            this.NavigatorPaneCommandBarButton.UpdateCounter = 6;
            // 
            // BottomNavigatorPaneCommandBarButton
            // 
            this.BottomNavigatorPaneCommandBarButton.Caption = "Navigation Pane";
            this.BottomNavigatorPaneCommandBarButton.ControlTag = "97fa090f-a7a4-4096-bab0-b5df32af9364";
            this.BottomNavigatorPaneCommandBarButton.Enabled = false;
            this.BottomNavigatorPaneCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BottomNavigatorPaneCommandBarButton.Temporary = true;
            this.BottomNavigatorPaneCommandBarButton.UpdateCounter = 6;
            // 
            // OffCommandBarButton
            // 
            this.OffCommandBarButton.BeginGroup = true;
            this.OffCommandBarButton.Caption = "Off";
            this.OffCommandBarButton.ControlTag = "0459d149-442e-4425-a8c9-e1c0be444edc";
            this.OffCommandBarButton.Enabled = false;
            this.OffCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.OffCommandBarButton.Temporary = true;
            this.OffCommandBarButton.UpdateCounter = 4;
            // 
            // ColumnsCommandBarPopup
            // 
            this.ColumnsCommandBarPopup.Caption = "Columns";
            this.ColumnsCommandBarPopup.Controls.Add(this.ShowRankColumnCommandBarButton);
            this.ColumnsCommandBarPopup.Controls.Add(this.ShowRelevanceColumnCommandBarButton);
            this.ColumnsCommandBarPopup.Controls.Add(this.ShowDescriptionColumnCommandBarButton);
            this.ColumnsCommandBarPopup.Controls.Add(this.ShowLastContactColumnCommandBarButton);
            this.ColumnsCommandBarPopup.Controls.Add(this.ShowLastAbstractReceiverColumnCommandBarButton);
            this.ColumnsCommandBarPopup.Controls.Add(this.ShowLastReceiverColumnCommandBarButton);
            this.ColumnsCommandBarPopup.Controls.Add(this.ShowLastFromColumnCommandBarButton);
            this.ColumnsCommandBarPopup.ControlTag = "b972d50b-e729-48f3-9c64-743537d89022";
            this.ColumnsCommandBarPopup.Temporary = true;
            this.ColumnsCommandBarPopup.UpdateCounter = 2;
            // 
            // ShowRankColumnCommandBarButton
            // 
            this.ShowRankColumnCommandBarButton.Caption = "Rank";
            this.ShowRankColumnCommandBarButton.ControlTag = "80e75df6-0e3b-4c4e-8c2f-d7fe8edb8cde";
            this.ShowRankColumnCommandBarButton.Enabled = false;
            this.ShowRankColumnCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ShowRankColumnCommandBarButton.Temporary = true;
            this.ShowRankColumnCommandBarButton.UpdateCounter = 3;
            // 
            // ShowDescriptionColumnCommandBarButton
            // 
            this.ShowDescriptionColumnCommandBarButton.Caption = "Description";
            this.ShowDescriptionColumnCommandBarButton.ControlTag = "c4144718-0131-4ffd-ab4c-a52e3ff0ddde";
            this.ShowDescriptionColumnCommandBarButton.Enabled = false;
            this.ShowDescriptionColumnCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ShowDescriptionColumnCommandBarButton.Temporary = true;
            this.ShowDescriptionColumnCommandBarButton.UpdateCounter = 3;
            // 
            // ShowLastContactColumnCommandBarButton
            // 
            this.ShowLastContactColumnCommandBarButton.Caption = "Last contact";
            this.ShowLastContactColumnCommandBarButton.ControlTag = "54d2751d-99fa-48dd-8bd9-0e34c146a094";
            this.ShowLastContactColumnCommandBarButton.Enabled = false;
            this.ShowLastContactColumnCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ShowLastContactColumnCommandBarButton.Temporary = true;
            this.ShowLastContactColumnCommandBarButton.UpdateCounter = 3;
            // 
            // ShowLastAbstractReceiverColumnCommandBarButton
            // 
            this.ShowLastAbstractReceiverColumnCommandBarButton.Caption = "Last to, cc, bcc";
            this.ShowLastAbstractReceiverColumnCommandBarButton.ControlTag = "65106bca-f861-4d84-8c76-2137363cb213";
            this.ShowLastAbstractReceiverColumnCommandBarButton.Enabled = false;
            this.ShowLastAbstractReceiverColumnCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ShowLastAbstractReceiverColumnCommandBarButton.Temporary = true;
            this.ShowLastAbstractReceiverColumnCommandBarButton.UpdateCounter = 4;
            // 
            // ShowLastReceiverColumnCommandBarButton
            // 
            this.ShowLastReceiverColumnCommandBarButton.Caption = "Last to";
            this.ShowLastReceiverColumnCommandBarButton.ControlTag = "9e927b66-7c49-4dd2-9c6a-ef3f89886427";
            this.ShowLastReceiverColumnCommandBarButton.Enabled = false;
            this.ShowLastReceiverColumnCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ShowLastReceiverColumnCommandBarButton.Temporary = true;
            this.ShowLastReceiverColumnCommandBarButton.UpdateCounter = 3;
            // 
            // ShowLastFromColumnCommandBarButton
            // 
            this.ShowLastFromColumnCommandBarButton.Caption = "Last from";
            this.ShowLastFromColumnCommandBarButton.ControlTag = "9ce3e3b8-ba98-4a64-a263-b440d1c8b702";
            this.ShowLastFromColumnCommandBarButton.Enabled = false;
            this.ShowLastFromColumnCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ShowLastFromColumnCommandBarButton.Temporary = true;
            this.ShowLastFromColumnCommandBarButton.UpdateCounter = 3;
            // 
            // HelpCommandBarButton
            // 
            this.HelpCommandBarButton.BeginGroup = true;
            this.HelpCommandBarButton.Caption = "Help...";
            this.HelpCommandBarButton.ControlTag = "7e06eded-084d-40d7-beba-72a397d88260";
            this.HelpCommandBarButton.Enabled = false;
            this.HelpCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.HelpCommandBarButton.Temporary = true;
            this.HelpCommandBarButton.UpdateCounter = 4;
            // 
            // ReportErrorCommandBarButton
            // 
            this.ReportErrorCommandBarButton.Caption = "Report Error...";
            this.ReportErrorCommandBarButton.ControlTag = "78eac86b-a7a1-4cfb-8f75-e5e2be3098a9";
            this.ReportErrorCommandBarButton.Enabled = false;
            this.ReportErrorCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ReportErrorCommandBarButton.Temporary = true;
            this.ReportErrorCommandBarButton.UpdateCounter = 3;
            // 
            // RegistrationInfoCommandBarButton
            // 
            this.RegistrationInfoCommandBarButton.Caption = "Register Now...";
            this.RegistrationInfoCommandBarButton.ControlTag = "e353b300-9363-45e7-ac15-219c48ddf018";
            this.RegistrationInfoCommandBarButton.Enabled = false;
            this.RegistrationInfoCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.RegistrationInfoCommandBarButton.Temporary = true;
            this.RegistrationInfoCommandBarButton.UpdateCounter = 10;
            // 
            // InfoCommandBarButton
            // 
            this.InfoCommandBarButton.Caption = "About Chilibase...";
            this.InfoCommandBarButton.ControlTag = "ab2273b8-a6e5-4096-92cb-bae5650ded09";
            this.InfoCommandBarButton.Enabled = false;
            this.InfoCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.InfoCommandBarButton.Temporary = true;
            this.InfoCommandBarButton.UpdateCounter = 11;
            // 
            // adxOutlookEvents
            // 
            this.adxOutlookEvents.ExplorerActivate += new AddinExpress.MSO.ADXOlExplorer_EventHandler(this.adxOutlookEvents_ExplorerActivate);
            // 
            // ShowRelevanceColumnCommandBarButton
            // 
            this.ShowRelevanceColumnCommandBarButton.Caption = "Importance";
            this.ShowRelevanceColumnCommandBarButton.ControlTag = "aefa9796-640d-4998-839c-2983f8ac7e8b";
            this.ShowRelevanceColumnCommandBarButton.Enabled = false;
            this.ShowRelevanceColumnCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ShowRelevanceColumnCommandBarButton.Temporary = true;
            this.ShowRelevanceColumnCommandBarButton.UpdateCounter = 4;
            // 
            // AddinModule
            // 
            this.AddinName = "Chilibase";
            this.HandleShortcuts = true;
            this.PageTitle = "Chilibase";
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.AddinBeginShutdown += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinBeginShutdown);
            this.AddinInitialize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinInitialize);

        }

		/// <summary>
		///   Required by the Component Designer.</summary>
		public override System.ComponentModel.IContainer GetContainer()
		{
			// Lazy creation lets the container be requested even if InitializeComponent has not
			// run.
			if (components == null) components = new System.ComponentModel.Container();
			return components;
		}

		/// <summary>
		/// COM registration and unregistration hooks, called with this class's type; both delegate
		/// all work to Add-in Express.
		/// </summary>
		[System.Runtime.InteropServices.ComRegisterFunction()]
		public static void AddinRegister(System.Type t)
		{
			ADXAddinModule.ADXRegister(t);
		}

		[System.Runtime.InteropServices.ComUnregisterFunction()]
		public static void AddinUnregister(System.Type t)
		{
			ADXAddinModule.ADXUnregister(t);
		}

		/// <summary>
		/// Adds nothing to the base behaviour.
		/// </summary>
		public override void UninstallControls()
		{
			base.UninstallControls();
		}

		//********************************************************************
		// Add-in Express Forms
		//********************************************************************
		private static IDictionary<ExplorerPosition, ADXOlExplorerLayout> PositionToLayout = CreatePositionToLayout();

		/// <summary>
		/// Maps the thirteen listed ExplorerPosition values one-to-one onto Add-in Express layouts;
		/// any position not listed here makes the dictionary lookups in SetMainViewerPosition and
		/// the activate handler throw KeyNotFoundException.
		/// </summary>
		private static IDictionary<ExplorerPosition, ADXOlExplorerLayout> CreatePositionToLayout()
		{
			IDictionary<ExplorerPosition, ADXOlExplorerLayout> result = new Dictionary<ExplorerPosition, ADXOlExplorerLayout>();
			result.Add(ExplorerPosition.ReadingPaneRight, ADXOlExplorerLayout.olExplorerLayoutReadingPaneRight);
			result.Add(ExplorerPosition.ReadingPaneBottom, ADXOlExplorerLayout.olExplorerLayoutReadingPaneBottom);
			result.Add(ExplorerPosition.ReadingPaneLeft, ADXOlExplorerLayout.olExplorerLayoutReadingPaneLeft);
			result.Add(ExplorerPosition.ReadingPaneHidden, ADXOlExplorerLayout.olExplorerLayoutReadingPaneHidden);
			result.Add(ExplorerPosition.ReadingPaneTop, ADXOlExplorerLayout.olExplorerLayoutReadingPaneTop);
			result.Add(ExplorerPosition.SubPaneBottom, ADXOlExplorerLayout.olExplorerLayoutSubPaneBottom);
			result.Add(ExplorerPosition.SubPaneRight, ADXOlExplorerLayout.olExplorerLayoutSubPaneRight);
			result.Add(ExplorerPosition.SubPaneLeft, ADXOlExplorerLayout.olExplorerLayoutSubPaneLeft);
			result.Add(ExplorerPosition.SubPaneTop, ADXOlExplorerLayout.olExplorerLayoutSubPaneTop);
			result.Add(ExplorerPosition.SubPaneHidden, ADXOlExplorerLayout.olExplorerLayoutSubPaneHidden);
			result.Add(ExplorerPosition.NavigationPane, ADXOlExplorerLayout.olExplorerLayoutNavigationPane);
			result.Add(ExplorerPosition.NavigationPaneBottom, ADXOlExplorerLayout.olExplorerLayoutNavigationPaneBottom);
			result.Add(ExplorerPosition.Off, ADXOlExplorerLayout.olExplorerLayoutOff);
			return result;
		}

		private void AddinModule_AddinInitialize(object sender, EventArgs e)
		{
			// Replaces the designer's literal class name with the name taken from the type itself,
			// so the two cannot drift apart.
			this.MainViewerOlFormsCollectionItem.FormClassName = typeof(MainControlAdapter).FullName;
			// The adapter is built only when none exists yet; if Instance is already set, this
			// whole block is skipped and the existing adapter keeps its earlier callbacks and
			// buttons.
			if (AddinModuleAdapter.Instance == null)
			{
				AddinModuleAdapter.Instance = new AddinModuleAdapter();
				AddinModuleAdapter.Instance.Initialize(this.HostApplication,
					new AddinModuleAdapter.SetBoolMethod(SetMainViewerEnabled),
					new AddinModuleAdapter.SetExplorerPositionMethod(SetMainViewerPosition),
					FullIndexCommandBarButton,
					QuickIndexCommandBarButton,
					OptionsCommandBarButton,
					AutoRankCommandBarButton,
					ShowMeCommandBarButton,
					ShowSpamCommandBarButton,
					TopReadingPaneCommandBarButton,
					LeftReadingPaneCommandBarButton,
					RightReadingPaneCommandBarButton,
					BottomReadingPaneCommandBarButton,
					TopSubPaneCommandBarButton,
					LeftSubPaneCommandBarButton,
					RightSubPaneCommandBarButton,
					BottomSubPaneCommandBarButton,
					BottomNavigatorPaneCommandBarButton,
					OffCommandBarButton,
					HelpCommandBarButton,
					ReportErrorCommandBarButton,
					RegistrationInfoCommandBarButton,
					InfoCommandBarButton,
					ShowRankColumnCommandBarButton,
					ShowRelevanceColumnCommandBarButton,
					ShowDescriptionColumnCommandBarButton,
					ShowLastAbstractReceiverColumnCommandBarButton,
					ShowLastContactColumnCommandBarButton,
					ShowLastFromColumnCommandBarButton,
					ShowLastReceiverColumnCommandBarButton
				);
				// Applies the adapter's saved position once at startup; later moves arrive through
				// the SetMainViewerPosition callback or the activation check.
				SetMainViewerPosition(AddinModuleAdapter.Instance.GetMainViewerExplorerPosition());
			}
		}

		/// <summary>
		/// Callback handed to the adapter; true shows the panel region in explorers, false hides
		/// it.
		/// </summary>
		private void SetMainViewerEnabled(bool value)
		{
			this.MainViewerOlFormsCollectionItem.Enabled = value;
		}

		/// <summary>
		/// Callback handed to the adapter and also used locally; for example SubPaneLeft becomes
		/// olExplorerLayoutSubPaneLeft through the static map.
		/// </summary>
		private void SetMainViewerPosition(ExplorerPosition value)
		{
			this.MainViewerOlFormsCollectionItem.ExplorerLayout = PositionToLayout[value];
		}

		private void AddinModule_AddinBeginShutdown(object sender, EventArgs e)
		{
			// Shutdown is forwarded only when initialization created an adapter; Instance itself
			// is left as it is.
			if (AddinModuleAdapter.Instance != null)
			{
				AddinModuleAdapter.Instance.Shutdown();
			}
		}

		/// <summary>
		/// Keeps the menu and panel layout in step with the adapter's settings whenever an explorer
		/// becomes active; does nothing before initialization or after shutdown.
		/// </summary>
		private void adxOutlookEvents_ExplorerActivate(object sender, object explorer)
		{
			if (AddinModuleAdapter.Instance != null)
			{
				// Menu state is refreshed first, on every activation, before the layout check.
				AddinModuleAdapter.Instance.RefreshMainMenuActions();
				ExplorerPosition position = AddinModuleAdapter.Instance.GetMainViewerExplorerPosition();
				// The layout is reassigned only when it differs. For example, if the adapter
				// reports ReadingPaneBottom while the item still holds the reading-pane-right
				// layout, it is reassigned; when both match, nothing is written.
				if (PositionToLayout[position] != this.MainViewerOlFormsCollectionItem.ExplorerLayout)
				{
					SetMainViewerPosition(position);
				}
			}
		}
	}
}
