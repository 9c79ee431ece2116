namespace A
{
  using System;
  using System.Collections.Generic;
  using System.Text.RegularExpressions;
  using System.Windows.Forms;
  using WebInstaller;
  using WebInstaller.Localization;

  /// <summary>
  /// The Setup wizard panel.
  /// </summary>
  public sealed class SetupWizard : WizardView
  {
    private bool offline;
    private bool continueOnError;
    private bool exitWhenDeclined;
    private Dictionary<WizardView.WizPanel, Panel> panels;
    private bool skipConnectionCheck;
    private WizardView.WizPanel currentPanel;
    private WizardView.WizPanel previousPanel;
    private Telemetry analytics;
    private TimingEntry activationTimer;
    private TimingEntry registrationTimer;
    private TimingEntry validationTimer;
    private TimingEntry serviceTimer;
    private bool optionFlag;

    /// <summary>
    /// Initializes a new instance of the <see cref="SetupWizard"/> class.
    /// </summary>
    /// <param name="form">
    /// The main window.
    /// </param>
    /// <param name="licence">
    /// The licence.
    /// </param>
    /// <param name="userManager">
    /// The licence and account client.
    /// </param>
    /// <param name="context">
    /// The install context.
    /// </param>
    /// <param name="analytics">
    /// The service that records timings and events.
    /// </param>
    /// <param name="optionFlag">
    /// An option kept by the panel.
    /// </param>
    /// <param name="startPanel">
    /// The start panel.
    /// </param>
    /// <param name="noInternet">
    /// If an Internet connection is not required for this installer.
    /// </param>
    public SetupWizard(
      IWizardForm form, Licence licence, UserManager userManager, IInstallationContext context, Telemetry analytics, bool optionFlag, WizardView.WizPanel startPanel = WizardView.WizPanel.NullPanel, bool noInternet = false)
      : base(form)
    {
      this.Licence = licence;
      this.UserManager = userManager;
      this.Context = context;
      this.Referrer = this.Context.Referrer;
      this.analytics = analytics;

      this.panels = form.GetPanels();
      this.currentPanel = startPanel;
      this.optionFlag = optionFlag;
      this.offline = noInternet;
      this.skipConnectionCheck = noInternet;
    }

    /// <summary>
    /// Performs actions that should occur before the next wizard panel is shown.
    /// </summary>
    /// <returns>
    /// A value indicating whether it is ok to advance to the next wizard panel.
    /// </returns>
    public override bool Next()
    {
      TextBox customerIdTextBox = this.Form.GetTextBox(StringPool.Get(17014));
      TextBox passwordTextBox = this.Form.GetTextBox(StringPool.Get(15986));
      TextBox productKey1TextBox = this.Form.GetTextBox(StringPool.Get(17186));
      TextBox productKey2TextBox = this.Form.GetTextBox(StringPool.Get(17157));
      TextBox productKey3TextBox = this.Form.GetTextBox(StringPool.Get(17128));
      TextBox productKey4TextBox = this.Form.GetTextBox(StringPool.Get(17099));
      TextBox serviceIdTextBox = this.Form.GetTextBox(StringPool.Get(15940));
      TextBox updateServiceIdTextBox = this.Form.GetTextBox(StringPool.Get(16668));
      TextBox firstNameTextBox = this.Form.GetTextBox(StringPool.Get(14078));
      TextBox lastNameTextBox = this.Form.GetTextBox(StringPool.Get(14103));
      TextBox newPasswordTextBox = this.Form.GetTextBox(StringPool.Get(13808));
      TextBox repeatPasswordTextBox = this.Form.GetTextBox(StringPool.Get(13837));
      Label stopServiceStatusLabel = this.Form.GetLabel(StringPool.Get(14424));
      Label preinstallServiceKeyLabel = this.Form.GetLabel(StringPool.Get(15651));
      Label finalIntroductionLabel = this.Form.GetLabel(StringPool.Get(15438));
      Label finalImageLabel = this.Form.GetLabel(StringPool.Get(14608));
      ComboBox countryComboBox = this.Form.GetComboBox(StringPool.Get(14057));
      CheckBox migrationLogsCheckBox = this.Form.GetCheckBox(StringPool.Get(15126));
      Panel finalPanel = this.Form.GetPanel(StringPool.Get(15396));
      ErrorProvider errorProvider = this.Form.GetErrorProvider();
      Button sendLogsButton = this.Form.GetButton(StringPool.Get(14563));
      errorProvider.Clear();
      errorProvider.BlinkStyle = (ErrorBlinkStyle)ConstantPool.GetInt32(7252);
      switch (this.currentPanel)
      {
        case WizardView.WizPanel.NullPanel:
          this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7256));
          break;
        case WizardView.WizPanel.Start:
          if (string.IsNullOrEmpty(this.Licence.Version))
          {
            this.Licence.Version = this.Licence.GetFormatVersion();
          }

          if (string.IsNullOrEmpty(this.Referrer))
          {
            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7260));
          }
          else
          {
            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7264));
          }

          break;
        case WizardView.WizPanel.LicenceKey:
          customerIdTextBox.Text = customerIdTextBox.Text.Trim();
          productKey1TextBox.Text = productKey1TextBox.Text.Trim();
          productKey2TextBox.Text = productKey2TextBox.Text.Trim();
          productKey3TextBox.Text = productKey3TextBox.Text.Trim();
          productKey4TextBox.Text = productKey4TextBox.Text.Trim();
          stopServiceStatusLabel.Text = customerIdTextBox.Text;
          serviceIdTextBox.Text = customerIdTextBox.Text;
          if (productKey1TextBox.Text.Length != ConstantPool.GetInt32(7268) || productKey2TextBox.Text.Length !=
            ConstantPool.GetInt32(7272) || productKey3TextBox.Text.Length != ConstantPool.GetInt32(7276) || productKey4TextBox.Text.Length != ConstantPool.GetInt32(7280))
          {
            DialogResult licenceKeyLengthDealResult = MessageBox.Show(L10n.GetString(StringPool.Get(21889)), Application.ProductName, (MessageBoxButtons)ConstantPool.GetInt32(7284), (MessageBoxIcon)ConstantPool.GetInt32(7288));
            errorProvider.SetError(productKey4TextBox, L10n.GetString(StringPool.Get(21926)));
            productKey1TextBox.Focus();

            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7292));
            break;
          }

          if (!this.IsValidEmail(customerIdTextBox.Text))
          {
            DialogResult mainEmailTakenResult = MessageBox.Show(L10n.GetString(StringPool.Get(21967)), Application.ProductName, (MessageBoxButtons)ConstantPool.GetInt32(7296), (MessageBoxIcon)ConstantPool.GetInt32(7300));
            errorProvider.SetError(customerIdTextBox, L10n.GetString(StringPool.Get(21967)));
            customerIdTextBox.Focus();

            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7304));
            break;
          }

          Licence licenceToUpdate = this.Licence;
          string[] licenceKeyParts = new string[ConstantPool.GetInt32(7308)];
          licenceKeyParts[ConstantPool.GetInt32(7312)] = productKey1TextBox.Text;
          licenceKeyParts[ConstantPool.GetInt32(7316)] = StringPool.Get(12850);
          licenceKeyParts[ConstantPool.GetInt32(7320)] = productKey2TextBox.Text;
          licenceKeyParts[ConstantPool.GetInt32(7324)] = StringPool.Get(12850);
          licenceKeyParts[ConstantPool.GetInt32(7328)] = productKey3TextBox.Text;
          licenceKeyParts[ConstantPool.GetInt32(7332)] = StringPool.Get(12850);
          licenceKeyParts[ConstantPool.GetInt32(7336)] = productKey4TextBox.Text;
          licenceToUpdate.ProductKey = string.Concat(licenceKeyParts);

          this.Licence.CustomerId = customerIdTextBox.Text;

          this.previousPanel = this.currentPanel;
          this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7340));

          Application.DoEvents();

          if (!this.skipConnectionCheck)
          {
            if (!this.UserManager.IsServerReachable())
            {
              this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7344));
              break;
            }
          }

          ServerAnswer activationAnswer = this.Activate();
          ServerAnswer.StatusCode licenceStatus = activationAnswer.GetStatus();
          switch ((int)licenceStatus - ConstantPool.GetInt32(7348))
          {
            case 0:
            {
              this.offline = ConstantPool.GetInt32(7356) != 0;
              if (!this.continueOnError)
              {
                this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7360));
              }
              else
              {
                return ConstantPool.GetInt32(7364) != 0;
              }
              break;
            }

            case 1:
            {
              this.offline = ConstantPool.GetInt32(7368) != 0;
              this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7372));
              break;
            }

            case 2:
            {
              this.offline = ConstantPool.GetInt32(7376) != 0;
              migrationLogsCheckBox.Checked = ConstantPool.GetInt32(7380) != 0;
              migrationLogsCheckBox.Enabled = ConstantPool.GetInt32(7384) != 0;
              this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7388));
              break;
            }

            default:
            {
              if ((int)licenceStatus == ConstantPool.GetInt32(7352))
              {
                this.offline = ConstantPool.GetInt32(7392) != 0;
                if (this.continueOnError)
                {
                  this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7396));
                }
                else
                {
                  this.exitWhenDeclined = ConstantPool.GetInt32(7400) != 0;
                  this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7404));
                }
              }
              else
              {
                finalIntroductionLabel.Tag = activationAnswer.GetStatus();
                finalPanel.Tag = (WizardView.WizPanel)ConstantPool.GetInt32(7408);
                this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7412));
              }
              break;
            }
          }

          break;
        case WizardView.WizPanel.Referrer:
          updateServiceIdTextBox.Text = updateServiceIdTextBox.Text.Trim();
          stopServiceStatusLabel.Text = updateServiceIdTextBox.Text;
          serviceIdTextBox.Text = updateServiceIdTextBox.Text;
          if (!this.IsValidEmail(updateServiceIdTextBox.Text))
          {
            DialogResult companyEmailTakenResult = MessageBox.Show(L10n.GetString(StringPool.Get(21967)), Application.ProductName, (MessageBoxButtons)ConstantPool.GetInt32(7416), (MessageBoxIcon)ConstantPool.GetInt32(7420));
            errorProvider.SetError(updateServiceIdTextBox, L10n.GetString(StringPool.Get(21967)));
            updateServiceIdTextBox.Focus();

            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7424));
            break;
          }

          this.Licence.CustomerId = updateServiceIdTextBox.Text;
          this.previousPanel = this.currentPanel;
          this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7428));

          Application.DoEvents();

          if (!this.skipConnectionCheck)
          {
            if (!this.UserManager.IsServerReachable())
            {
              this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7432));
              break;
            }
          }

          ServerAnswer referrerActivationAnswer = this.Activate();
          ServerAnswer.StatusCode referrerStatus = referrerActivationAnswer.GetStatus();
          switch ((int)referrerStatus - ConstantPool.GetInt32(7436))
          {
            case 0:
            {
              this.offline = ConstantPool.GetInt32(7448) != 0;
              this.serviceTimer = this.analytics.StartTimingEvent((Telemetry.TimingCategory)ConstantPool.GetInt32(7452));
              if (!this.continueOnError)
              {
                this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7456));
              }
              else
              {
                return ConstantPool.GetInt32(7460) != 0;
              }
              break;
            }

            case 1:
            {
              this.offline = ConstantPool.GetInt32(7464) != 0;
              this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7468));
              break;
            }

            case 2:
            {
              this.offline = ConstantPool.GetInt32(7472) != 0;
              migrationLogsCheckBox.Checked = ConstantPool.GetInt32(7476) != 0;
              migrationLogsCheckBox.Enabled = ConstantPool.GetInt32(7480) != 0;
              this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7484));
              break;
            }

            default:
            {
              if ((int)referrerStatus == ConstantPool.GetInt32(7440))
              {
                customerIdTextBox.Text = updateServiceIdTextBox.Text;
                this.Referrer = string.Empty;
                this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7488));
              }
              else if ((int)referrerStatus == ConstantPool.GetInt32(7444))
              {
                if (this.continueOnError)
                {
                  this.offline = ConstantPool.GetInt32(7492) != 0;
                  this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7496));
                }
                else
                {
                  this.offline = ConstantPool.GetInt32(7500) != 0;
                  this.exitWhenDeclined = ConstantPool.GetInt32(7504) != 0;
                  this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7508));
                }
              }
              else
              {
                finalIntroductionLabel.Tag = referrerActivationAnswer.GetStatus();
                finalPanel.Tag = (WizardView.WizPanel)ConstantPool.GetInt32(7512);
                this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7516));
              }
              break;
            }
          }

          break;
        case WizardView.WizPanel.Login:
          serviceIdTextBox.Text = serviceIdTextBox.Text.Trim();
          if (string.IsNullOrEmpty(serviceIdTextBox.Text))
          {
            DialogResult emailMissingResult = MessageBox.Show(L10n.GetString(StringPool.Get(21889)), Application.ProductName, (MessageBoxButtons)ConstantPool.GetInt32(7520), (MessageBoxIcon)ConstantPool.GetInt32(7524));
            errorProvider.SetError(serviceIdTextBox, L10n.GetString(StringPool.Get(21926)));
            serviceIdTextBox.Focus();

            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7528));
          }
          else if (!this.IsValidEmail(serviceIdTextBox.Text))
          {
            DialogResult referrerEmailTakenResult = MessageBox.Show(L10n.GetString(StringPool.Get(21967)), Application.ProductName, (MessageBoxButtons)ConstantPool.GetInt32(7532), (MessageBoxIcon)ConstantPool.GetInt32(7536));
            errorProvider.SetError(serviceIdTextBox, L10n.GetString(StringPool.Get(21967)));
            serviceIdTextBox.Focus();

            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7540));
          }
          else if (string.IsNullOrEmpty(passwordTextBox.Text) || string.IsNullOrEmpty(serviceIdTextBox.Text))
          {
            DialogResult emailOrPasswordMissingResult = MessageBox.Show(L10n.GetString(StringPool.Get(21889)), Application.ProductName, (MessageBoxButtons)ConstantPool.GetInt32(7544), (MessageBoxIcon)ConstantPool.GetInt32(7548));
            errorProvider.SetError(passwordTextBox, L10n.GetString(StringPool.Get(21926)));
            passwordTextBox.Focus();

            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7552));
          }
          else
          {
            this.Licence.CustomerId = serviceIdTextBox.Text;
            this.previousPanel = this.currentPanel;
            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7556));

            Application.DoEvents();

            ServerAnswer answer = this.LogIn();
            ServerAnswer.StatusCode loginStatus = answer.GetStatus();
            if ((int)loginStatus == ConstantPool.GetInt32(7560))
            {
              this.analytics.EndTimingEvent(this.activationTimer);
              this.activationTimer = this.registrationTimer = null;
              this.serviceTimer = this.analytics.StartTimingEvent((Telemetry.TimingCategory)ConstantPool.GetInt32(7568));
              return ConstantPool.GetInt32(7572) != 0;
            }

            if ((int)loginStatus == ConstantPool.GetInt32(7564))
            {
              this.analytics.EndTimingEvent(this.activationTimer);
              this.activationTimer = this.registrationTimer = null;
              this.serviceTimer = this.analytics.StartTimingEvent((Telemetry.TimingCategory)ConstantPool.GetInt32(7576));
              this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7580));
            }
            else
            {
              finalIntroductionLabel.Tag = answer.GetStatus();
              finalPanel.Tag = (WizardView.WizPanel)ConstantPool.GetInt32(7584);
              this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7588));
            }
          }

          break;
        case WizardView.WizPanel.NoInternet:
          this.ShowPanel(this.currentPanel);
          break;
        case WizardView.WizPanel.AskRegistration:
          if (migrationLogsCheckBox.Checked)
          {
            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7592));
          }
          else if (this.exitWhenDeclined)
          {
            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7596));
          }
          else
          {
            return ConstantPool.GetInt32(7600) != 0;
          }

          break;
        case WizardView.WizPanel.RegistrationForm:
          firstNameTextBox.Text = firstNameTextBox.Text.Trim();
          lastNameTextBox.Text = lastNameTextBox.Text.Trim();
          List<Control> emptyControls = new List<Control>();

          if (string.IsNullOrEmpty(firstNameTextBox.Text))
          {
            emptyControls.Add(firstNameTextBox);
          }

          if (string.IsNullOrEmpty(lastNameTextBox.Text))
          {
            emptyControls.Add(lastNameTextBox);
          }

          if (countryComboBox.SelectedIndex == 0)
          {
            emptyControls.Add(countryComboBox);
          }

          if (string.IsNullOrEmpty(newPasswordTextBox.Text))
          {
            emptyControls.Add(newPasswordTextBox);
          }

          if (emptyControls.Count > ConstantPool.GetInt32(7604))
          {
            DialogResult regFormMissingResult = MessageBox.Show(L10n.GetString(StringPool.Get(21889)), Application.ProductName, (MessageBoxButtons)ConstantPool.GetInt32(7608), (MessageBoxIcon)ConstantPool.GetInt32(7612));
            errorProvider.BlinkStyle = (ErrorBlinkStyle)(emptyControls.Count == ConstantPool.GetInt32(7616) ? ConstantPool.GetInt32(7624) : ConstantPool.GetInt32(7620));
            foreach (Control control in emptyControls)
            {
              errorProvider.SetError(control, L10n.GetString(StringPool.Get(21926)));
            }

            bool focused = emptyControls[ConstantPool.GetInt32(7628)].Focus();

            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7632));
          }
          else if (newPasswordTextBox.Text.Length < ConstantPool.GetInt32(7636))
          {
            DialogResult regFormEmailLongEnoughResult = MessageBox.Show(L10n.GetString(StringPool.Get(22006)), Application.ProductName, (MessageBoxButtons)ConstantPool.GetInt32(7640), (MessageBoxIcon)ConstantPool.GetInt32(7644));
            errorProvider.SetError(newPasswordTextBox, L10n.GetString(StringPool.Get(22006)));
            newPasswordTextBox.Focus();

            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7648));
          }
          else if (newPasswordTextBox.Text != repeatPasswordTextBox.Text)
          {
            DialogResult regFormEmailsMatchResult = MessageBox.Show(L10n.GetString(StringPool.Get(22067)), Application.ProductName, (MessageBoxButtons)ConstantPool.GetInt32(7652), (MessageBoxIcon)ConstantPool.GetInt32(7656));
            errorProvider.SetError(repeatPasswordTextBox, L10n.GetString(StringPool.Get(22067)));
            repeatPasswordTextBox.Focus();

            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7660));
          }
          else
          {
            this.previousPanel = this.currentPanel;
            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7664));

            Application.DoEvents();

            ServerAnswer registrationAnswer = this.Register();
            ServerAnswer.StatusCode registrationStatus = registrationAnswer.GetStatus();
            if ((int)registrationStatus == ConstantPool.GetInt32(7668))
            {
              this.analytics.EndTimingEvent(this.registrationTimer);
              this.activationTimer = this.registrationTimer = null;
              this.serviceTimer = this.analytics.StartTimingEvent((Telemetry.TimingCategory)ConstantPool.GetInt32(7676));
              return ConstantPool.GetInt32(7680) != 0;
            }

            if ((int)registrationStatus == ConstantPool.GetInt32(7672))
            {
              this.analytics.EndTimingEvent(this.registrationTimer);
              this.activationTimer = this.registrationTimer = null;
              this.validationTimer = this.analytics.StartTimingEvent((Telemetry.TimingCategory)ConstantPool.GetInt32(7684));
              this.serviceTimer = this.analytics.StartTimingEvent((Telemetry.TimingCategory)ConstantPool.GetInt32(7688));
              this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7692));
            }
            else
            {
              finalIntroductionLabel.Tag = registrationAnswer.GetStatus();
              finalPanel.Tag = (WizardView.WizPanel)ConstantPool.GetInt32(7696);
              this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7700));
            }
          }

          break;
        case WizardView.WizPanel.Validation:
          this.previousPanel = this.currentPanel;
          this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7704));

          Application.DoEvents();

          ServerAnswer validationAnswer = this.Validate();
          ServerAnswer.StatusCode validationStatus = validationAnswer.GetStatus();
          if ((int)validationStatus == ConstantPool.GetInt32(7708))
          {
            this.analytics.EndTimingEvent(this.validationTimer);
            return ConstantPool.GetInt32(7720) != 0;
          }

          if ((int)validationStatus == ConstantPool.GetInt32(7712))
          {
            finalIntroductionLabel.Tag = validationAnswer.GetStatus();
            finalPanel.Tag = (WizardView.WizPanel)ConstantPool.GetInt32(7724);
            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7728));
          }
          else if ((int)validationStatus == ConstantPool.GetInt32(7716))
          {
            finalIntroductionLabel.Tag = validationAnswer.GetStatus();
            finalPanel.Tag = (WizardView.WizPanel)ConstantPool.GetInt32(7732);
            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7736));
          }
          else
          {
            finalIntroductionLabel.Tag = validationAnswer.GetStatus();
            finalPanel.Tag = (WizardView.WizPanel)ConstantPool.GetInt32(7740);
            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7744));
          }

          break;
      }

      return ConstantPool.GetInt32(7748) != 0;
    }

    /// <summary>
    /// Performs actions that should occur before the previous wizard panel is shown.
    /// </summary>
    /// <returns>
    /// A value indicating whether it is ok to return to the previous wizard panel.
    /// </returns>
    public override bool Back()
    {
      switch ((int)this.currentPanel - ConstantPool.GetInt32(7752))
      {
        case 0:
          this.currentPanel = (WizardView.WizPanel)ConstantPool.GetInt32(7760);
          return ConstantPool.GetInt32(7764) != 0;
        case 1:
          this.currentPanel = (WizardView.WizPanel)ConstantPool.GetInt32(7768);
          return ConstantPool.GetInt32(7772) != 0;
        case 6:
          this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7776));
          break;
        case 2:
          if (string.IsNullOrEmpty(this.Referrer))
          {
            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7780));
          }
          else
          {
            this.ShowPanel((WizardView.WizPanel)ConstantPool.GetInt32(7784));
          }

          break;
        case 3:
        case 4:
        case 5:
          this.ShowPanel(this.currentPanel);
          break;
        default:
          if ((int)this.currentPanel == ConstantPool.GetInt32(7756))
          {
            var panel = this.Form.GetPanel(StringPool.Get(15396));
            var storedPanel = panel.Tag;
            if (storedPanel != null)
            {
              this.ShowPanel((WizardView.WizPanel)storedPanel);
            }
            else
            {
              this.ShowPanel(this.currentPanel);
            }
          }
          else
          {
            this.ShowPanel(this.currentPanel);
          }

          break;
      }

      return ConstantPool.GetInt32(7788) != 0;
    }

    /// <summary>
    /// Shows a wizard panel and hides the others.
    /// </summary>
    /// <param name="panel">
    /// The panel to show.
    /// </param>
    private void ShowPanel(WizardView.WizPanel panel)
    {
      foreach (KeyValuePair<WizardView.WizPanel, Panel> entry in this.panels)
      {
        entry.Value.Visible = entry.Key == panel;
      }

      this.panels[panel].BringToFront();
      if (panel == WizardView.WizPanel.Error)
      {
        Label errorLabel = this.Form.GetLabel(StringPool.Get(15438));
        errorLabel.Text = L10n.GetString("register_Error_" + errorLabel.Tag);
      }

      this.currentPanel = panel;
    }

    private bool IsValidEmail(string email)
    {
      var yeah = ConstantPool.GetInt32(7916) != 0;

      if (!Regex.IsMatch(email, StringPool.Get(12408)))
      {
        yeah = ConstantPool.GetInt32(7920) != 0;
      }

      return yeah;
    }

    private bool IsKeyValid(string serviceKey)
    {
      if (serviceKey.Length < ConstantPool.GetInt32(7924))
      {
        return ConstantPool.GetInt32(7928) != 0;
      }

      var brotherOne = this.Licence.ServiceKey;
      this.Licence.ServiceKey = serviceKey;
      var brotherTwo = this.Licence.IsValid();
      this.Licence.ServiceKey = brotherOne;

      return brotherTwo;
    }

    private ServerAnswer Activate()
    {
      ServerAnswer anon;

      if (string.IsNullOrEmpty(this.Licence.ProductKey))
      {
        anon = this.UserManager.RequestServiceKey(this.Licence, this.Referrer);

        this.continueOnError = ConstantPool.GetInt32(7932) != 0;
        var onlyOffline = anon.GetField(StringPool.Get(22336));
        if (onlyOffline != null)
        {
          this.continueOnError = string.Equals(onlyOffline.ToLower(), StringPool.Get(22361));
        }

        if ((int)anon.GetStatus() != ConstantPool.GetInt32(7936))
        {
          if ((int)anon.GetStatus() != ConstantPool.GetInt32(7940))
          {
            if ((int)anon.GetStatus() == ConstantPool.GetInt32(7944))
            {
              this.analytics.WriteEvent(new Exception(string.Concat(StringPool.Get(22370), this.Referrer)), ConstantPool.GetInt32(7948) != 0);
            }
            else if ((int)anon.GetStatus() == ConstantPool.GetInt32(7952))
            {
              this.analytics.WriteEvent(new Exception(string.Concat(StringPool.Get(22419), this.Referrer)), ConstantPool.GetInt32(7956) != 0);
            }
            else if ((int)anon.GetStatus() == ConstantPool.GetInt32(7960))
            {
              string[] reasonParts = new string[ConstantPool.GetInt32(7964)];
              reasonParts[ConstantPool.GetInt32(7968)] = StringPool.Get(22504);
              reasonParts[ConstantPool.GetInt32(7972)] = this.Referrer;
              reasonParts[ConstantPool.GetInt32(7976)] = StringPool.Get(22551);
              reasonParts[ConstantPool.GetInt32(7980)] = this.Licence.Edition;
              reasonParts[ConstantPool.GetInt32(7984)] = StringPool.Get(22556);
              this.analytics.WriteEvent(new Exception(string.Concat(reasonParts)), ConstantPool.GetInt32(7988) != 0);
            }

            return anon;
          }

          anon = this.UserManager.Reauthenticate(this.Licence.CustomerId, this.Referrer);
          if ((int)anon.GetStatus() != ConstantPool.GetInt32(7992))
          {
            if ((int)anon.GetStatus() == ConstantPool.GetInt32(7996))
            {
              this.analytics.WriteEvent(new Exception(string.Concat(StringPool.Get(22559), this.Licence.CustomerId)), ConstantPool.GetInt32(8000) != 0);
            }

            return anon;
          }

          return this.Activate();
        }

        string syncCheck = anon.GetField(StringPool.Get(11142));
        if (syncCheck == null)
        {
          return ServerAnswer.GenericFailure();
        }

        this.Licence.ProductKey = syncCheck;
      }

      try
      {
        anon = this.UserManager.CheckLicence(this.Licence, this.Referrer);
      }
      catch (Exception e)
      {
        anon = ServerAnswer.FromException(e);
      }

      if ((int)anon.GetStatus() != ConstantPool.GetInt32(8004) && (int)anon.GetStatus() != ConstantPool.GetInt32(8008))
      {
        if ((int)anon.GetStatus() != ConstantPool.GetInt32(8012))
        {
          this.analytics.WriteEvent((Telemetry.EventCategory)ConstantPool.GetInt32(8016), anon.GetStatus(), this.previousPanel);
          return anon;
        }

        anon = this.UserManager.Reauthenticate(this.Licence.CustomerId, this.Referrer);
        if ((int)anon.GetStatus() != ConstantPool.GetInt32(8020))
        {
          if ((int)anon.GetStatus() == ConstantPool.GetInt32(8024))
          {
            this.analytics.WriteEvent(new Exception(string.Concat(StringPool.Get(22559), this.Licence.CustomerId)), ConstantPool.GetInt32(8028) != 0);
          }

          return anon;
        }

        return this.Activate();
      }

      try
      {
        anon = this.UserManager.ActivateLicence(this.Licence, this.Context.VersionNumber, this.Referrer, this.Context.InstallationConfiguration.Suffix);
      }
      catch (Exception e)
      {
        anon = ServerAnswer.FromException(e);
      }

      if ((int)anon.GetStatus() != ConstantPool.GetInt32(8032))
      {
        if ((int)anon.GetStatus() == ConstantPool.GetInt32(8036))
        {
          if (!string.IsNullOrEmpty(this.Referrer))
          {
            string[] failureParts = new string[ConstantPool.GetInt32(8040)];
            failureParts[ConstantPool.GetInt32(8044)] = StringPool.Get(22604);
            failureParts[ConstantPool.GetInt32(8048)] = this.Referrer;
            failureParts[ConstantPool.GetInt32(8052)] = StringPool.Get(22673);
            failureParts[ConstantPool.GetInt32(8056)] = this.Context.EditionName;
            failureParts[ConstantPool.GetInt32(8060)] = StringPool.Get(826);
            failureParts[ConstantPool.GetInt32(8064)] = this.Context.VersionNumber != null ? this.Context.VersionNumber.ToString() : string.Empty;
            failureParts[ConstantPool.GetInt32(8068)] = StringPool.Get(4565);
            this.analytics.WriteEvent(new Exception(string.Concat(failureParts)), ConstantPool.GetInt32(8072) != 0);
          }
        }

        this.analytics.WriteEvent((Telemetry.EventCategory)ConstantPool.GetInt32(8076), anon.GetStatus(), this.previousPanel);
        return anon;
      }

      var versionOne = anon.GetField(StringPool.Get(22686));
      var versionTwo = anon.GetField(StringPool.Get(22709));
      var assemblyVersion = anon.GetField(StringPool.Get(22740));

      if (versionOne == null || versionTwo == null || assemblyVersion == null)
      {
        return ServerAnswer.GenericFailure();
      }

      if (this.IsKeyValid(versionOne))
      {
        this.Licence.ServiceKey = versionOne;
        this.Licence.ServiceId = versionTwo;
        this.Licence.Edition = assemblyVersion;
      }

      this.analytics.WriteEvent((Telemetry.EventCategory)ConstantPool.GetInt32(8080), anon.GetStatus(), this.previousPanel);
      return anon;
    }

    private ServerAnswer LogIn()
    {
      this.UserManager.Login(this.Licence.CustomerId, this.Form.GetTextBox(StringPool.Get(15986)).Text);

      return this.Activate();
    }

    private ServerAnswer Validate()
    {
      ServerAnswer answer = this.UserManager.CheckValidation(this.Licence.CustomerId);

      if (this.UserManager.IsValidated())
      {
        if (string.IsNullOrEmpty(this.Licence.ServiceKey))
        {
          return this.Activate();
        }
      }

      this.analytics.WriteEvent((Telemetry.EventCategory)ConstantPool.GetInt32(8084), answer.GetStatus(), this.previousPanel);

      return answer;
    }

    private ServerAnswer Register()
    {
      var country = string.Empty;
      var state = string.Empty;

      switch (this.Form.GetComboBox(StringPool.Get(14034)).SelectedIndex)
      {
        case 0:
          country = StringPool.Get(22749);
          break;
        case 1:
          country = StringPool.Get(8571);
          break;
        case 2:
          country = StringPool.Get(7925);
          break;
        case 3:
          country = StringPool.Get(10248);
          break;
        case 4:
          country = StringPool.Get(7701);
          break;
        case 5:
          country = StringPool.Get(11126);
          break;
        case 6:
          country = StringPool.Get(10372);
          break;
        case 7:
          country = StringPool.Get(10188);
          break;
      }

      var countryComboBox = this.Form.GetComboBox(StringPool.Get(14057));
      state = this.Form.GetCountryCode(countryComboBox.Text);

      var answer = this.UserManager.Register(
        this.Licence.CustomerId,
        this.Form.GetTextBox(StringPool.Get(13808)).Text,
        this.Form.GetTextBox(StringPool.Get(14078)).Text,
        this.Form.GetTextBox(StringPool.Get(14103)).Text,
        state,
        country,
        StringPool.Get(22754),
        StringPool.Get(22754),
        StringPool.Get(22763),
        this.Referrer);

      if ((int)answer.GetStatus() == ConstantPool.GetInt32(8088))
      {
        if (string.IsNullOrEmpty(this.Licence.ServiceKey))
        {
          return this.Activate();
        }
      }

      this.analytics.WriteEvent((Telemetry.EventCategory)ConstantPool.GetInt32(8092), answer.GetStatus(), this.previousPanel);

      return answer;
    }

    public override void Retry()
    {
      if ((int)this.CurrentPanel == ConstantPool.GetInt32(8096))
      {
        if (string.IsNullOrEmpty(this.Referrer))
        {
          this.currentPanel = (WizardView.WizPanel)ConstantPool.GetInt32(8100);
        }
        else
        {
          this.currentPanel = (WizardView.WizPanel)ConstantPool.GetInt32(8104);
        }

        var yogabear = this.Next();
      }
    }

    /// <summary>
    /// Resource cleanup.
    /// </summary>
    public override void Dispose()
    {
    }

    public override WizardView.WizPanel CurrentPanel
    {
      get
      {
        return this.currentPanel;
      }
    }
  }
}
