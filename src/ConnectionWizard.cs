/*
 * Gathers the settings for connecting items (catchment polygons, load points or stations) to a
 * network and hands them to a presenter that runs the connection. Choosing an item type sets the
 * source table and which methods are enabled, and UpdateOtherControls then enables the dependent
 * inputs and reloads the item columns. Preview and Run copy the control state into _param and
 * _itemSQL through SetScope before calling RunEngine. Open loads a saved parameter set into _param
 * and UpdatePage pushes it back into the controls, while Save writes _param to XML. The presenter
 * must be injected before the control loads, because the Load handler calls it without a null
 * check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LANNOLOR.Welrilio.DataModule.Interface.EventArgs;
using LANNOLOR.Welrilio.Infrastructure.Interface;
using LANNOLOR.Welrilio.Tools.CatchmentUI.Properties;
using LANNOLOR.Welrilio.Tools.ToolCommon;
using Microsoft.Practices.ObjectBuilder;
using System.Globalization;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace LANNOLOR.Welrilio.Tools.CatchmentUI
{


   [SmartPart]
   public partial class ConnectionWizard : UserControl, ICatchmentUIView, ISmartPartInfoProvider
   {
       /// <summary>
       /// Set through the Presenter setter. Load, GetSmartPartInfo and OnDbTableSynchronizing use
       /// it without a null check; the run, preview and column-loading paths check it first.
       /// </summary>
       private CatchmentConnectionPresenter _presenter;

       /// <summary>
       /// Table picked by the item type. It supplies the item parameter columns and is the table
       /// named in the subquery that SetScope builds.
       /// </summary>
       private string _sourceTable;
       /// <summary>
       /// Assigned only in the nearest-pipe branch of SetScope and passed to RunEngine on each
       /// preview or run.
       /// </summary>
       private string _itemSQL;

       /// <summary>
       /// Gives the caller direct access to the progress bar that StatusUpdateHandler also drives.
       /// </summary>
       public ProgressBar UpdateProgress()
       {
           return progressBar;
       }

       public void EnableRunBtn()
       {
           btnRun.Enabled = true;
       }

       /// <summary>
       /// Holds every setting sent to the engine or saved to file. Loading a config file replaces
       /// the whole object.
       /// </summary>
       private ConnectionParameters _param = new ConnectionParameters();

       /// <summary>
       /// Replaces the designer texts with localized resources. The final SelectedIndex = 0 fires
       /// cbItemType_SelectedIndexChanged while _presenter is still null, so _sourceTable becomes
       /// the catchment table but the item parameter list stays empty until a later
       /// UpdateOtherControls runs with a presenter.
       /// </summary>
       public ConnectionWizard()
       {
           InitializeComponent();
           btnReset.Text = Resources.ConnectionWizard_ResetMap;
           btnPreview.Text = Resources.ConnectionWizard_Preview;
           btnRun.Text = Resources.ConnectionWizard_Run;
           btnConfigFile.Text = Resources.ConnectionWizard_Open;
           btnSaveConfigFile.Text = Resources.ConnectionWizard_Save;
           groupBox3.Text = Resources.ConnectionWizard_Select_Connection_Method;
           rdToNNodeWithinCatchment.Text = Resources.ConnectionWizard_Connect_only_within_containing_catchment;
           label19.Text = Resources.ConnectionWizard_Pipe_Parameter;
           label20.Text = Resources.ConnectionWizard_Condition;
           label21.Text = Resources.ConnectionWizard_Item_Parameter;
           chbOnlyToPipe.Text = Resources.ConnectionWizard_Item_can_only_connect_to_Pipe_if;
           label13.Text = Resources.ConnectionWizard_Select_the_method;
           label7.Text = Resources.ConnectionWizard_Maximum_Pipe_Diameter;
           label6.Text = Resources.ConnectionWizard_Maximum_distance;
           rdToNPipe.Text = Resources.ConnectionWizard_To_nearest_Pipe;
           rdToNodeByPI.Text = Resources.ConnectionWizard_To_node_by_Pipe_ID;
           rdToNodeByNP.Text = Resources.ConnectionWizard_To_node_by_nearest_Pipe;
           rdToNNode.Text = Resources.ConnectionWizard_To_nearest_Node;
           label2.Text = Resources.ConnectionWizard_Configuration_file;
           label1.Text = Resources.ConnectionWizard_Item_Type;
           cbItemType.SelectedIndex = 0;
       }

       /// <summary>
       /// ObjectBuilder creates a new presenter for this attribute; the setter links the presenter
       /// back to this view.
       /// </summary>
       [CreateNew]
       public CatchmentConnectionPresenter Presenter
       {
           set
           {
               _presenter = value;
               _presenter.View = this;
           }
       }

       /// <summary>
       /// Replaces the combo box items with the presenter's column names for the table. With no
       /// presenter the existing items are left as they are.
       /// </summary>
       private void addComboBoxItems(ComboBox ctrl, string sTablename)
       {
           if (_presenter != null)
           {
               List<string> fieldList = _presenter.columnNames(sTablename);
               ctrl.Items.Clear();
               ctrl.Items.AddRange(fieldList.ToArray());
           }
       }

       public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
       {
           return _presenter.GetSmartPartInfo(smartPartInfoType);
       }

       /// <summary>
       /// Messages are matched by exact equality with resource strings. On the started message the
       /// sender is the total step count, for example 50 becomes Maximum 50. The finished message
       /// resets and hides the bar. Any other message advances by Step, which the designer leaves
       /// at the control's default.
       /// </summary>
       [EventSubscription("StatusUpdate", ThreadOption.UserInterface)]
       public void StatusUpdateHandler(object sender, StatusInfoEventArgs e)
       {
           if (e.Msg == Resources.ConnectionWizard_Progress_Started)
           {
               progressBar.Value = 0;
               progressBar.Maximum = Convert.ToInt32(sender);
               progressBar.Visible = true;
           }
           else if (e.Msg == Resources.ConnectionWizard_Progress_Finished)
           {
               progressBar.Value = 0;
               progressBar.Visible = false;
           }
           else
           {
               progressBar.PerformStep();
           }
       }

       /// <summary>
       /// Refills the network type list when a synchronization reports changes to m_StatusCode.
       /// Dictionary keys are unique, so it refills at most once per event.
       /// </summary>
       [EventSubscription("DbTableSynchronizing", ThreadOption.UserInterface)]
       public void OnDbTableSynchronizing(object sender, DbCmdEventArgs arg)
       {
           foreach (KeyValuePair<string, List<CommandResultInfo>> d in arg.TableActionMuids)
           {
               if (d.Key == "m_StatusCode")
               {
                   _presenter.FillNetworkType(cbNetworkType);
               }
           }
       }

       /// <summary>
       /// Reads the current controls first, so the preview uses the same parameters and filter a
       /// run would.
       /// </summary>
       private void btnPreview_Click(object sender, EventArgs e)
       {
           SaveAllParams();

           if (_presenter != null)
           {
               _presenter.RunEngine(txtConfigFile.Text, _param, true, _itemSQL);
           }
       }

       private void SaveAllParams()
       {
           SetScope();          
       }

       /// <summary>
       /// Numbers are converted with the current UI culture. Combo boxes are stored as indexes, not
       /// text, so a saved file depends on the item order of each list. Among the method radio
       /// buttons, the first checked one in this chain decides the connection type.
       /// </summary>
       private void SetScope()
       {
           CultureInfo culture = CultureInfo.CurrentUICulture;
           _param.maxDistance = Convert.ToDouble(nudMaxDist.Value, culture);
           _param.maxDiameter = Convert.ToDouble(nudMaxDiam.Value, culture);
           _param.geocodeType = cbItemType.SelectedIndex;
           _param.netWorkType = cbNetworkType.SelectedIndex;
          
           if (rdToNNode.Checked)
           {
               _param.ConnectionType = ConnectionType.ToNNode;
           }
           else if (rdToNNodeWithinCatchment.Checked)
           {
               _param.ConnectionType = ConnectionType.ToNNodeWithinCatchment;
           }
           else if (rdToNodeByNP.Checked)
           {
               _param.ConnectionType = ConnectionType.ToNodeByNP;
           }
           else if (rdToNodeByPI.Checked)
           {
               _param.ConnectionType = ConnectionType.ToNodeByPI;
           }
           else if (rdToNPipe.Checked)
           {
               _param.ConnectionType = ConnectionType.ToNPipe;
               // The filter is built only when the check box is ticked and all three lists have
               // text. For example, parameters Diameter, > and Depth with msm_LoadPoint give
               // "Diameter > (select Depth from msm_LoadPoint where muid = '{0}')", with {0} left
               // as a format placeholder for an item id.
               if (chbOnlyToPipe.Checked && (cbPipePara.Text != "") && (cbCondition.Text != "") && (cbItemParam.Text != ""))
               {
                   _itemSQL = cbPipePara.Text + " " + cbCondition.Text + " (select " + cbItemParam.Text + " from " + _sourceTable + " where muid = '{0}')";                   
               }
               else
               {
                   _itemSQL = null;
               }
           }
           // These are stored whatever method is chosen. SelectedIndex is -1 for a list with
           // nothing selected.
           _param.onlyToPipe = chbOnlyToPipe.Checked;
           _param.linkParameter = cbPipePara.SelectedIndex;
           _param.linkOperator = cbCondition.SelectedIndex;
           _param.itemParameter = cbItemParam.SelectedIndex;  
      }

       /// <summary>
       /// Uses the same XML filter resource as the save dialog.
       /// </summary>
       private void btnConfigFile_Click(object sender, EventArgs e)
       {
           OpenFileDialog dlg = new OpenFileDialog
                                    {
                                        Filter = Resources.DelineationWizard_xml_files,
                                        FilterIndex = 1,
                                        RestoreDirectory = true
                                    };
           if (dlg.ShowDialog() == DialogResult.OK)
           {
               txtConfigFile.Text = dlg.FileName;
               // The loader's result replaces _param. If it returns null, _param is kept and the
               // method returns before the page is refreshed.
               ConnectionParameters loaded = (ConnectionParameters)ParameterUtil.loadUserConfig(_param, txtConfigFile.Text);
               if (null == loaded)
                   return;
               _param = loaded;
               // UpdatePage copies values into the controls only when this flag is set.
               _param.isLoadUserConfig = true;
               UpdatePage();
           }
       }

       /// <summary>
       /// The button is disabled while RunEngine works, and the finally block enables it again even
       /// if the run throws.
       /// </summary>
       private void btnRun_Click(object sender, EventArgs e)
       {
           try
           {
               btnRun.Enabled = false;
               SaveAllParams();
               if (_presenter != null)
               {
                   _presenter.RunEngine(txtConfigFile.Text, _param, true, _itemSQL);
               }
           }
            finally
           {
               btnRun.Enabled = true;
           }
       }

       private void rdToNodeByNP_CheckedChanged(object sender, EventArgs e)
       {
           UpdateOtherControls();
       }

       /// <summary>
       /// The diameter limit applies only to the pipe-based methods. The pipe filter lists are
       /// enabled only for the nearest-pipe method with the check box ticked.
       /// </summary>
       private void UpdateOtherControls()
       {
           nudMaxDiam.Enabled = rdToNodeByNP.Checked || rdToNPipe.Checked || rdToNodeByPI.Checked;
           chbOnlyToPipe.Enabled = rdToNPipe.Checked;
           cbPipePara.Enabled = chbOnlyToPipe.Checked && rdToNPipe.Checked;
           cbCondition.Enabled = chbOnlyToPipe.Checked && rdToNPipe.Checked;
           cbItemParam.Enabled = chbOnlyToPipe.Checked && rdToNPipe.Checked;
           // Item parameter columns are loaded only while the list is empty. A change of item type
           // empties it, so the next load that runs with a presenter reads the new source table.
           if (cbItemParam.Items.Count <= 0)
               addComboBoxItems(cbItemParam, _sourceTable);
        }

       /// <summary>
       /// Only load points (index 1) allow the within-catchment method, and only catchment polygons
       /// (index 0) enable the network type list.
       /// </summary>
       private void cbItemType_SelectedIndexChanged(object sender, EventArgs e)
       {
           switch (cbItemType.SelectedIndex)
           {
               case 0:
                   rdToNNode.Enabled = true;
                   rdToNNodeWithinCatchment.Enabled = false;
                   rdToNodeByNP.Enabled = true;
                   rdToNodeByPI.Enabled = false;
                   rdToNPipe.Enabled = true;
                   cbNetworkType.Enabled = true;
                   _sourceTable = "msm_Catchment";
                   break;
               case 1:
                   rdToNNode.Enabled = true;
                   rdToNNodeWithinCatchment.Enabled = true;
                   rdToNodeByNP.Enabled = true;
                   rdToNodeByPI.Enabled = false;
                   rdToNPipe.Enabled = true;
                   cbNetworkType.Enabled = false;
                   _sourceTable = "msm_LoadPoint";
                   break;
               case 2:
                   rdToNNode.Enabled = true;
                   rdToNNodeWithinCatchment.Enabled = false;
                   rdToNodeByNP.Enabled = true;
                   rdToNodeByPI.Enabled = false;
                   rdToNPipe.Enabled = true;
                   cbNetworkType.Enabled = false;
                   _sourceTable = "m_Station";
                   break;
               default:
                   rdToNNode.Enabled = false;
                   nudMaxDist.Enabled = false;
                   rdToNodeByNP.Enabled = false;
                   nudMaxDiam.Enabled = false;
                   rdToNPipe.Enabled = false;
                   cbNetworkType.Enabled = false;
                   rdToNNodeWithinCatchment.Enabled = false;
                   _sourceTable = "msm_Catchment";
                   break;
           }
           // A method the new item type can't use is replaced by the nearest node.
           if (rdToNNodeWithinCatchment.Checked && !rdToNNodeWithinCatchment.Enabled)
               rdToNNode.Checked = true;
           cbItemParam.Items.Clear();

           UpdateOtherControls();

       }

       /// <summary>
       /// A radio button switch raises CheckedChanged for the button turning off and for the one
       /// turning on. UpdateOtherControls sets the same states each time, so running it twice is
       /// harmless.
       /// </summary>
       private void rdToNPipe_CheckedChanged(object sender, EventArgs e)
       {
           UpdateOtherControls();
       }

       private void rdToNodeByPI_CheckedChanged(object sender, EventArgs e)
       {
           UpdateOtherControls();
       }

       private void rdToNNode_CheckedChanged(object sender, EventArgs e)
       {
           UpdateOtherControls();
       }

       private void rdToNNodeWithinCatchment_CheckedChanged(object sender, EventArgs e)
       {
           UpdateOtherControls();
       }

       private void chbOnlyToPipe_CheckedChanged(object sender, EventArgs e)
       {
           UpdateOtherControls();
       }

       /// <summary>
       /// Order matters here. The presenter is readied and started before it is asked for the
       /// msm_Link columns and the network types. The item parameter list fills later, the first
       /// time UpdateOtherControls runs with an empty list.
       /// </summary>
       private void ConnectionWizard_Load(object sender, EventArgs e)
       {
           _presenter.OnViewReady();
           _presenter.Startup();
           addComboBoxItems(cbPipePara, "msm_Link");
           _presenter.FillNetworkType(cbNetworkType);

       }

       /// <summary>
       /// Parameters are collected before any prompt. A dialog appears only when no path is set,
       /// and cancelling it returns without saving. An existing path marks the parameters as
       /// user-loaded before they are written. The extension check is case-insensitive, so
       /// "plan.XML" passes, and any other extension shows a message and writes nothing.
       /// </summary>
       private void btnSaveConfigFile_Click(object sender, EventArgs e)
       {
           SaveAllParams();
           if (txtConfigFile.Text == "")
           {
               SaveFileDialog dlgSave = new SaveFileDialog
                                            {
                                                DefaultExt = "*.xml",
                                                Filter = Resources.DelineationWizard_xml_files,
                                                FilterIndex = 1,
                                                AddExtension = true,
                                                SupportMultiDottedExtensions = false,
                                                RestoreDirectory = true
                                            };
               if (dlgSave.ShowDialog() == DialogResult.OK)
               {
                   txtConfigFile.Text = dlgSave.FileName;
               }
               else
               {
                   return;
               }
           }
           else
           {
               _param.isLoadUserConfig = true;
           }
           var xmlFile = txtConfigFile.Text;
           if (Path.GetExtension(xmlFile).ToLower() != ".xml")
           {
               MessageBox.Show(Resources.DelineationWizard_Only_xml_files_allowed,
                                   Resources.DelineationWizard_Welrilio);
               return;
           }
           ParameterUtil.saveUserConfig(_param, xmlFile);
       }

       /// <summary>
       /// The item type is set first because its change handler clears and reloads the item
       /// parameter list. The saved item parameter index can only be selected after that reload.
       /// Setting a radio button runs UpdateOtherControls through its handler.
       /// ComboBox.SelectedIndex and NumericUpDown.Value throw when a stored value falls outside
       /// the current list or range.
       /// </summary>
       private void UpdatePage()
       {
           if (_param.isLoadUserConfig)
           {
               cbItemType.SelectedIndex = _param.geocodeType;
               cbNetworkType.SelectedIndex = _param.netWorkType;
               switch (_param.ConnectionType)
               {
                   case ConnectionType.ToNNode:
                       rdToNNode.Checked = true;
                       break;
                   case ConnectionType.ToNNodeWithinCatchment:
                       rdToNNodeWithinCatchment.Checked = true;
                       break;
                   case ConnectionType.ToNodeByNP:
                       rdToNodeByNP.Checked = true;
                       break;
                   case ConnectionType.ToNodeByPI:
                       rdToNodeByPI.Checked = true;
                       break;
                   case ConnectionType.ToNPipe:
                       rdToNPipe.Checked = true;
                       break;
               }                           
                   
               nudMaxDist.Value = (decimal)_param.maxDistance;
               nudMaxDiam.Value = (decimal)_param.maxDiameter;
               chbOnlyToPipe.Checked = _param.onlyToPipe;
               cbPipePara.SelectedIndex = _param.linkParameter;
               cbCondition.SelectedIndex = _param.linkOperator;
               cbItemParam.SelectedIndex = _param.itemParameter;
           }
       }
   }

}
