namespace A
{
  using System;
  using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
  using WebInstaller;

  /// <summary>
  /// The Setup wizard panel.
  /// </summary>
  public sealed class O : W
  {
    private bool offline;
    private bool continueOnError;
    private bool exitWhenDeclined;
    private Dictionary<W.WizPanel, Panel> panels;
    private bool skipConnectionCheck;
    private W.WizPanel currentPanel;
    private W.WizPanel previousPanel;
    private V analytics;
    private S activationTimer;
    private S registrationTimer;
    private S validationTimer;
    private S serviceTimer;
    private bool optionFlag;

    /// <summary>
    /// Initializes a new instance of the <see cref="O"/> class.
    /// </summary>
    /// <param name="suite">
    /// The setup wizard.
    /// </param>
    /// <param name="licence">
    /// The licence.
    /// </param>
    /// <param name="models">
    /// The data models.
    /// </param>
    /// <param name="timings">
    /// The installer timings.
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
    public O(
      WT suite, Licence licence, D models, CT timings, V analytics, bool optionFlag, W.WizPanel startPanel = W.WizPanel.NullPanel, bool noInternet = false)
      : base(suite)
    {
      this.Licence = licence;
      this.UserManager = models;
      this.eh = timings;
      this.Referrer = this.eh.G;
      this.analytics = analytics;

      this.panels = suite.A();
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
    public override bool G()
    {
      TextBox firstTextBox = this.Form.G(TS.G(17014));
      TextBox secondTextBox = this.Form.G(TS.G(15986));
      TextBox thirdTextBox = this.Form.G(TS.G(17186));
      TextBox fourthTextBox = this.Form.G(TS.G(17157));
      TextBox fifthTextBox = this.Form.G(TS.G(17128));
      TextBox sixthTextBox = this.Form.G(TS.G(17099));
      TextBox seventhTextBox = this.Form.G(TS.G(15940));
      TextBox eighthTextBox = this.Form.G(TS.G(16668));
      TextBox ninethTextBox = this.Form.G(TS.G(14078));
      TextBox tenthTextBox = this.Form.G(TS.G(14103));
      TextBox eleventhTextBox = this.Form.G(TS.G(13808));
      TextBox twelvethTextBox = this.Form.G(TS.G(13837));
      Label firstLabel = this.Form.T(TS.G(14424));
      Label secondLabel = this.Form.T(TS.G(15651));
      Label thirdLabel = this.Form.T(TS.G(15438));
      Label fourthLabel = this.Form.T(TS.G(14608));
      ComboBox firstComboBox = this.Form.Y(TS.G(14057));
      CheckBox firstCheckBox = this.Form.V(TS.G(15126));
      Panel firstPanel = this.Form.E(TS.G(15396));
      ErrorProvider errorProvider = this.Form.I();
      Button firstButton = this.Form.S(TS.G(14563));
      errorProvider.Clear();
      errorProvider.BlinkStyle = (ErrorBlinkStyle)VS.G(7252);
      switch (this.currentPanel)
      {
        case W.WizPanel.NullPanel:
          this.E((W.WizPanel)VS.G(7256));
          break;
        case W.WizPanel.Start:
          if (string.IsNullOrEmpty(this.Licence.Version))
          {
            this.Licence.Version = this.Licence.S();
          }

          if (string.IsNullOrEmpty(this.Referrer))
          {
            this.E((W.WizPanel)VS.G(7260));
          }
          else
          {
            this.E((W.WizPanel)VS.G(7264));
          }

          break;
        case W.WizPanel.LicenceKey:
          firstTextBox.Text = firstTextBox.Text.Trim();
          thirdTextBox.Text = thirdTextBox.Text.Trim();
          fourthTextBox.Text = fourthTextBox.Text.Trim();
          fifthTextBox.Text = fifthTextBox.Text.Trim();
          sixthTextBox.Text = sixthTextBox.Text.Trim();
          firstLabel.Text = firstTextBox.Text;
          seventhTextBox.Text = firstTextBox.Text;
          if (thirdTextBox.Text.Length != VS.G(7268) || fourthTextBox.Text.Length !=
            VS.G(7272) || fifthTextBox.Text.Length != VS.G(7276) || sixthTextBox.Text.Length != VS.G(7280))
          {
            DialogResult licenceKeyLengthDealResult = MessageBox.Show(WebInstaller.Localization.L10n.GetString(TS.G(21889)), Application.ProductName, (MessageBoxButtons)VS.G(7284), (MessageBoxIcon)VS.G(7288));
            errorProvider.SetError(sixthTextBox, WebInstaller.Localization.L10n.GetString(TS.G(21926)));
            bool licenceFour = thirdTextBox.Focus();

            this.E((W.WizPanel)VS.G(7292));
            break;
          }

          if (!this.IsValidEmail(firstTextBox.Text))
          {
            DialogResult mainEmailTakenResult = MessageBox.Show(WebInstaller.Localization.L10n.GetString(TS.G(21967)), Application.ProductName, (MessageBoxButtons)VS.G(7296), (MessageBoxIcon)VS.G(7300));
            errorProvider.SetError(firstTextBox, WebInstaller.Localization.L10n.GetString(TS.G(21967)));
            bool mainEmailTakenFocus = firstTextBox.Focus();

            this.E((W.WizPanel)VS.G(7304));
            break;
          }

          Licence licenceToUpdate = this.Licence;
          string[] licenceKeyParts = new string[VS.G(7308)];
          licenceKeyParts[VS.G(7312)] = thirdTextBox.Text;
          licenceKeyParts[VS.G(7316)] = TS.G(12850);
          licenceKeyParts[VS.G(7320)] = fourthTextBox.Text;
          licenceKeyParts[VS.G(7324)] = TS.G(12850);
          licenceKeyParts[VS.G(7328)] = fifthTextBox.Text;
          licenceKeyParts[VS.G(7332)] = TS.G(12850);
          licenceKeyParts[VS.G(7336)] = sixthTextBox.Text;
          licenceToUpdate.ProductKey = string.Concat(licenceKeyParts);

          this.Licence.CustomerId = firstTextBox.Text;

          this.previousPanel = this.currentPanel;
          this.E((W.WizPanel)VS.G(7340));

          Application.DoEvents();

          if (!this.skipConnectionCheck)
          {
            if (!this.UserManager.B())
            {
              this.E((W.WizPanel)VS.G(7344));
              break;
            }
          }

          L lckInternet = this.Activate();
          L.StatusCode licenceStatus = lckInternet.get_G();
          switch ((int)licenceStatus - VS.G(7348))
          {
            case 0:
            {
              this.offline = VS.G(7356) != 0;
              if (!this.continueOnError)
              {
                this.E((W.WizPanel)VS.G(7360));
              }
              else
              {
                return VS.G(7364) != 0;
              }
              break;
            }

            case 1:
            {
              this.offline = VS.G(7368) != 0;
              this.E((W.WizPanel)VS.G(7372));
              break;
            }

            case 2:
            {
              this.offline = VS.G(7376) != 0;
              firstCheckBox.Checked = VS.G(7380) != 0;
              firstCheckBox.Enabled = VS.G(7384) != 0;
              this.E((W.WizPanel)VS.G(7388));
              break;
            }

            default:
            {
              if ((int)licenceStatus == VS.G(7352))
              {
                this.offline = VS.G(7392) != 0;
                if (this.continueOnError)
                {
                  this.E((W.WizPanel)VS.G(7396));
                }
                else
                {
                  this.exitWhenDeclined = VS.G(7400) != 0;
                  this.E((W.WizPanel)VS.G(7404));
                }
              }
              else
              {
                thirdLabel.Tag = lckInternet.get_G();
                firstPanel.Tag = (W.WizPanel)VS.G(7408);
                this.E((W.WizPanel)VS.G(7412));
              }
              break;
            }
          }

          break;
        case W.WizPanel.Referrer:
          eighthTextBox.Text = eighthTextBox.Text.Trim();
          firstLabel.Text = eighthTextBox.Text;
          seventhTextBox.Text = eighthTextBox.Text;
          if (!this.IsValidEmail(eighthTextBox.Text))
          {
            DialogResult companyEmailTakenResult = MessageBox.Show(WebInstaller.Localization.L10n.GetString(TS.G(21967)), Application.ProductName, (MessageBoxButtons)VS.G(7416), (MessageBoxIcon)VS.G(7420));
            errorProvider.SetError(eighthTextBox, WebInstaller.Localization.L10n.GetString(TS.G(21967)));
            bool companyEmailTakenFocus = eighthTextBox.Focus();

            this.E((W.WizPanel)VS.G(7424));
            break;
          }

          this.Licence.CustomerId = eighthTextBox.Text;
          this.previousPanel = this.currentPanel;
          this.E((W.WizPanel)VS.G(7428));

          Application.DoEvents();

          if (!this.skipConnectionCheck)
          {
            if (!this.UserManager.B())
            {
              this.E((W.WizPanel)VS.G(7432));
              break;
            }
          }

          L lckInternetRef = this.Activate();
          L.StatusCode referrerStatus = lckInternetRef.get_G();
          switch ((int)referrerStatus - VS.G(7436))
          {
            case 0:
            {
              this.offline = VS.G(7448) != 0;
              this.serviceTimer = this.analytics.G((V.TimingCategory)VS.G(7452));
              if (!this.continueOnError)
              {
                this.E((W.WizPanel)VS.G(7456));
              }
              else
              {
                return VS.G(7460) != 0;
              }
              break;
            }

            case 1:
            {
              this.offline = VS.G(7464) != 0;
              this.E((W.WizPanel)VS.G(7468));
              break;
            }

            case 2:
            {
              this.offline = VS.G(7472) != 0;
              firstCheckBox.Checked = VS.G(7476) != 0;
              firstCheckBox.Enabled = VS.G(7480) != 0;
              this.E((W.WizPanel)VS.G(7484));
              break;
            }

            default:
            {
              if ((int)referrerStatus == VS.G(7440))
              {
                firstTextBox.Text = eighthTextBox.Text;
                this.Referrer = string.Empty;
                this.E((W.WizPanel)VS.G(7488));
              }
              else if ((int)referrerStatus == VS.G(7444))
              {
                if (this.continueOnError)
                {
                  this.offline = VS.G(7492) != 0;
                  this.E((W.WizPanel)VS.G(7496));
                }
                else
                {
                  this.offline = VS.G(7500) != 0;
                  this.exitWhenDeclined = VS.G(7504) != 0;
                  this.E((W.WizPanel)VS.G(7508));
                }
              }
              else
              {
                thirdLabel.Tag = lckInternetRef.get_G();
                firstPanel.Tag = (W.WizPanel)VS.G(7512);
                this.E((W.WizPanel)VS.G(7516));
              }
              break;
            }
          }

          break;
        case W.WizPanel.Login:
          seventhTextBox.Text = seventhTextBox.Text.Trim();
          if (string.IsNullOrEmpty(seventhTextBox.Text))
          {
            DialogResult emailMissingResult = MessageBox.Show(WebInstaller.Localization.L10n.GetString(TS.G(21889)), Application.ProductName, (MessageBoxButtons)VS.G(7520), (MessageBoxIcon)VS.G(7524));
            errorProvider.SetError(seventhTextBox, WebInstaller.Localization.L10n.GetString(TS.G(21926)));
            bool emailMissingFocus = seventhTextBox.Focus();

            this.E((W.WizPanel)VS.G(7528));
          }
          else if (!this.IsValidEmail(seventhTextBox.Text))
          {
            DialogResult referrerEmailTakenResult = MessageBox.Show(WebInstaller.Localization.L10n.GetString(TS.G(21967)), Application.ProductName, (MessageBoxButtons)VS.G(7532), (MessageBoxIcon)VS.G(7536));
            errorProvider.SetError(seventhTextBox, WebInstaller.Localization.L10n.GetString(TS.G(21967)));
            bool referrerEmailTakenFocus = seventhTextBox.Focus();

            this.E((W.WizPanel)VS.G(7540));
          }
          else if (string.IsNullOrEmpty(secondTextBox.Text) || string.IsNullOrEmpty(seventhTextBox.Text))
          {
            DialogResult emailOrPasswordMissingResult = MessageBox.Show(WebInstaller.Localization.L10n.GetString(TS.G(21889)), Application.ProductName, (MessageBoxButtons)VS.G(7544), (MessageBoxIcon)VS.G(7548));
            errorProvider.SetError(secondTextBox, WebInstaller.Localization.L10n.GetString(TS.G(21926)));
            bool emailOrPasswordMissingFocus = secondTextBox.Focus();

            this.E((W.WizPanel)VS.G(7552));
          }
          else
          {
            this.Licence.CustomerId = seventhTextBox.Text;
            this.previousPanel = this.currentPanel;
            this.E((W.WizPanel)VS.G(7556));

            Application.DoEvents();

            L lck = this.LogIn();
            L.StatusCode loginStatus = lck.get_G();
            if ((int)loginStatus == VS.G(7560))
            {
              this.analytics.G(this.activationTimer);
              this.activationTimer = this.registrationTimer = null;
              this.serviceTimer = this.analytics.G((V.TimingCategory)VS.G(7568));
              return VS.G(7572) != 0;
            }

            if ((int)loginStatus == VS.G(7564))
            {
              this.analytics.G(this.activationTimer);
              this.activationTimer = this.registrationTimer = null;
              this.serviceTimer = this.analytics.G((V.TimingCategory)VS.G(7576));
              this.E((W.WizPanel)VS.G(7580));
            }
            else
            {
              thirdLabel.Tag = lck.get_G();
              firstPanel.Tag = (W.WizPanel)VS.G(7584);
              this.E((W.WizPanel)VS.G(7588));
            }
          }

          break;
        case W.WizPanel.NoInternet:
          this.E(this.currentPanel);
          break;
        case W.WizPanel.AskRegistration:
          if (firstCheckBox.Checked)
          {
            this.E((W.WizPanel)VS.G(7592));
          }
          else if (this.exitWhenDeclined)
          {
            this.E((W.WizPanel)VS.G(7596));
          }
          else
          {
            return VS.G(7600) != 0;
          }

          break;
        case W.WizPanel.RegistrationForm:
          ninethTextBox.Text = ninethTextBox.Text.Trim();
          tenthTextBox.Text = tenthTextBox.Text.Trim();
          List<Control> emptyPanels = new List<Control>();

          if (string.IsNullOrEmpty(ninethTextBox.Text))
          {
            emptyPanels.Add(ninethTextBox);
          }

          if (string.IsNullOrEmpty(tenthTextBox.Text))
          {
            emptyPanels.Add(tenthTextBox);
          }

          if (firstComboBox.SelectedIndex == 0)
          {
            emptyPanels.Add(firstComboBox);
          }

          if (string.IsNullOrEmpty(eleventhTextBox.Text))
          {
            emptyPanels.Add(eleventhTextBox);
          }

          if (emptyPanels.Count > VS.G(7604))
          {
            DialogResult regFormMissingResult = MessageBox.Show(WebInstaller.Localization.L10n.GetString(TS.G(21889)), Application.ProductName, (MessageBoxButtons)VS.G(7608), (MessageBoxIcon)VS.G(7612));
            errorProvider.BlinkStyle = (ErrorBlinkStyle)(emptyPanels.Count == VS.G(7616) ? VS.G(7624) : VS.G(7620));
            foreach (Control control in emptyPanels)
            {
              errorProvider.SetError(control, WebInstaller.Localization.L10n.GetString(TS.G(21926)));
            }

            bool focused = emptyPanels[VS.G(7628)].Focus();

            this.E((W.WizPanel)VS.G(7632));
          }
          else if (eleventhTextBox.Text.Length < VS.G(7636))
          {
            DialogResult regFormEmailLongEnoughResult = MessageBox.Show(WebInstaller.Localization.L10n.GetString(TS.G(22006)), Application.ProductName, (MessageBoxButtons)VS.G(7640), (MessageBoxIcon)VS.G(7644));
            errorProvider.SetError(eleventhTextBox, WebInstaller.Localization.L10n.GetString(TS.G(22006)));
            bool regFormEmailLongEnoughFocus = eleventhTextBox.Focus();

            this.E((W.WizPanel)VS.G(7648));
          }
          else if (eleventhTextBox.Text != twelvethTextBox.Text)
          {
            DialogResult regFormEmailsMatchResult = MessageBox.Show(WebInstaller.Localization.L10n.GetString(TS.G(22067)), Application.ProductName, (MessageBoxButtons)VS.G(7652), (MessageBoxIcon)VS.G(7656));
            errorProvider.SetError(twelvethTextBox, WebInstaller.Localization.L10n.GetString(TS.G(22067)));
            bool regFormEmailsMatchFocus = twelvethTextBox.Focus();

            this.E((W.WizPanel)VS.G(7660));
          }
          else
          {
            this.previousPanel = this.currentPanel;
            this.E((W.WizPanel)VS.G(7664));

            Application.DoEvents();

            L lckReg = this.Register();
            L.StatusCode registrationStatus = lckReg.get_G();
            if ((int)registrationStatus == VS.G(7668))
            {
              this.analytics.G(this.registrationTimer);
              this.activationTimer = this.registrationTimer = null;
              this.serviceTimer = this.analytics.G((V.TimingCategory)VS.G(7676));
              return VS.G(7680) != 0;
            }

            if ((int)registrationStatus == VS.G(7672))
            {
              this.analytics.G(this.registrationTimer);
              this.activationTimer = this.registrationTimer = null;
              this.validationTimer = this.analytics.G((V.TimingCategory)VS.G(7684));
              this.serviceTimer = this.analytics.G((V.TimingCategory)VS.G(7688));
              this.E((W.WizPanel)VS.G(7692));
            }
            else
            {
              thirdLabel.Tag = lckReg.get_G();
              firstPanel.Tag = (W.WizPanel)VS.G(7696);
              this.E((W.WizPanel)VS.G(7700));
            }
          }

          break;
        case W.WizPanel.Validation:
          this.previousPanel = this.currentPanel;
          this.E((W.WizPanel)VS.G(7704));

          Application.DoEvents();

          L lckValid = this.Validate();
          L.StatusCode validationStatus = lckValid.get_G();
          if ((int)validationStatus == VS.G(7708))
          {
            this.analytics.G(this.validationTimer);
            return VS.G(7720) != 0;
          }

          if ((int)validationStatus == VS.G(7712))
          {
            thirdLabel.Tag = lckValid.get_G();
            firstPanel.Tag = (W.WizPanel)VS.G(7724);
            this.E((W.WizPanel)VS.G(7728));
          }
          else if ((int)validationStatus == VS.G(7716))
          {
            thirdLabel.Tag = lckValid.get_G();
            firstPanel.Tag = (W.WizPanel)VS.G(7732);
            this.E((W.WizPanel)VS.G(7736));
          }
          else
          {
            thirdLabel.Tag = lckValid.get_G();
            firstPanel.Tag = (W.WizPanel)VS.G(7740);
            this.E((W.WizPanel)VS.G(7744));
          }

          break;
      }

      return VS.G(7748) != 0;
    }

    /// <summary>
    /// Performs actions that should occur before the previous wizard panel is shown.
    /// </summary>
    /// <returns>
    /// A value indicating whether it is ok to return to the previous wizard panel.
    /// </returns>
    public override bool T()
    {
      switch ((int)this.currentPanel - VS.G(7752))
      {
        case 0:
          this.currentPanel = (W.WizPanel)VS.G(7760);
          return VS.G(7764) != 0;
        case 1:
          this.currentPanel = (W.WizPanel)VS.G(7768);
          return VS.G(7772) != 0;
        case 6:
          this.E((W.WizPanel)VS.G(7776));
          break;
        case 2:
          if (string.IsNullOrEmpty(this.Referrer))
          {
            this.E((W.WizPanel)VS.G(7780));
          }
          else
          {
            this.E((W.WizPanel)VS.G(7784));
          }

          break;
        case 3:
        case 4:
        case 5:
          this.E(this.currentPanel);
          break;
        default:
          if ((int)this.currentPanel == VS.G(7756))
          {
            var panel = this.Form.E(TS.G(15396));
            var storedPanel = panel.Tag;
            if (storedPanel != null)
            {
              this.E((W.WizPanel)storedPanel);
            }
            else
            {
              this.E(this.currentPanel);
            }
          }
          else
          {
            this.E(this.currentPanel);
          }

          break;
      }

      return VS.G(7788) != 0;
    }

    /// <summary>
    /// Shows a wizard panel and hides the others.
    /// </summary>
    /// <param name="panel">
    /// The panel to show.
    /// </param>
    private void E(W.WizPanel panel)
    {
      foreach (KeyValuePair<W.WizPanel, Panel> entry in this.panels)
      {
        entry.Value.Visible = entry.Key == panel;
      }

      this.panels[panel].BringToFront();
      if (panel == W.WizPanel.Error)
      {
        Label errorLabel = this.Form.T(TS.G(15438));
        errorLabel.Text = WebInstaller.Localization.L10n.GetString("register_Error_" + errorLabel.Tag);
      }

      this.currentPanel = panel;
    }

    private bool IsValidEmail(string dad)
    {
      var yeah = VS.G(7916) != 0;

      if (!Regex.IsMatch(dad, TS.G(12408)))
      {
        yeah = VS.G(7920) != 0;
      }

      return yeah;
    }

    private bool IsKeyValid(string mum)
    {
      if (mum.Length < VS.G(7924))
      {
        return VS.G(7928) != 0;
      }

      var brotherOne = this.Licence.ServiceKey;
      this.Licence.ServiceKey = mum;
      var brotherTwo = this.Licence.amp();
      this.Licence.ServiceKey = brotherOne;

      return brotherTwo;
    }

    private L Activate()
    {
      L anon;

      if (string.IsNullOrEmpty(this.Licence.ProductKey))
      {
        anon = this.UserManager.B(this.Licence, this.Referrer);

        this.continueOnError = VS.G(7932) != 0;
        var onlyOffline = anon.amw(TS.G(22336));
        if (onlyOffline != null)
        {
          this.continueOnError = string.Equals(onlyOffline.ToLower(), TS.G(22361));
        }

        if ((int)anon.get_G() != VS.G(7936))
        {
          if ((int)anon.get_G() != VS.G(7940))
          {
            if ((int)anon.get_G() == VS.G(7944))
            {
              this.analytics.G(new Exception(string.Concat(TS.G(22370), this.Referrer)), VS.G(7948) != 0);
            }
            else if ((int)anon.get_G() == VS.G(7952))
            {
              this.analytics.G(new Exception(string.Concat(TS.G(22419), this.Referrer)), VS.G(7956) != 0);
            }
            else if ((int)anon.get_G() == VS.G(7960))
            {
              string[] reasonParts = new string[VS.G(7964)];
              reasonParts[VS.G(7968)] = TS.G(22504);
              reasonParts[VS.G(7972)] = this.Referrer;
              reasonParts[VS.G(7976)] = TS.G(22551);
              reasonParts[VS.G(7980)] = this.Licence.Edition;
              reasonParts[VS.G(7984)] = TS.G(22556);
              this.analytics.G(new Exception(string.Concat(reasonParts)), VS.G(7988) != 0);
            }

            return anon;
          }

          anon = this.UserManager.amx(this.Licence.CustomerId, this.Referrer);
          if ((int)anon.get_G() != VS.G(7992))
          {
            if ((int)anon.get_G() == VS.G(7996))
            {
              this.analytics.G(new Exception(string.Concat(TS.G(22559), this.Licence.CustomerId)), VS.G(8000) != 0);
            }

            return anon;
          }

          return this.Activate();
        }

        string syncCheck = anon.amw(TS.G(11142));
        if (syncCheck == null)
        {
          return L.G();
        }

        this.Licence.ProductKey = syncCheck;
      }

      try
      {
        anon = this.UserManager.Z(this.Licence, this.Referrer);
      }
      catch (Exception e)
      {
        anon = L.G(e);
      }

      if ((int)anon.get_G() != VS.G(8004) && (int)anon.get_G() != VS.G(8008))
      {
        if ((int)anon.get_G() != VS.G(8012))
        {
          this.analytics.G((V.EventCategory)VS.G(8016), anon.get_G(), this.previousPanel);
          return anon;
        }

        anon = this.UserManager.amx(this.Licence.CustomerId, this.Referrer);
        if ((int)anon.get_G() != VS.G(8020))
        {
          if ((int)anon.get_G() == VS.G(8024))
          {
            this.analytics.G(new Exception(string.Concat(TS.G(22559), this.Licence.CustomerId)), VS.G(8028) != 0);
          }

          return anon;
        }

        return this.Activate();
      }

      try
      {
        anon = this.UserManager.B(this.Licence, this.eh.VersionNumber, this.Referrer, this.eh.InstallationConfiguration.Suffix);
      }
      catch (Exception e)
      {
        anon = L.G(e);
      }

      if ((int)anon.get_G() != VS.G(8032))
      {
        if ((int)anon.get_G() == VS.G(8036))
        {
          if (!string.IsNullOrEmpty(this.Referrer))
          {
            string[] failureParts = new string[VS.G(8040)];
            failureParts[VS.G(8044)] = TS.G(22604);
            failureParts[VS.G(8048)] = this.Referrer;
            failureParts[VS.G(8052)] = TS.G(22673);
            failureParts[VS.G(8056)] = this.eh.EditionName;
            failureParts[VS.G(8060)] = TS.G(826);
            failureParts[VS.G(8064)] = this.eh.VersionNumber != null ? this.eh.VersionNumber.ToString() : string.Empty;
            failureParts[VS.G(8068)] = TS.G(4565);
            this.analytics.G(new Exception(string.Concat(failureParts)), VS.G(8072) != 0);
          }
        }

        this.analytics.G((V.EventCategory)VS.G(8076), anon.get_G(), this.previousPanel);
        return anon;
      }

      var versionOne = anon.amw(TS.G(22686));
      var versionTwo = anon.amw(TS.G(22709));
      var assemblyVersion = anon.amw(TS.G(22740));

      if (versionOne == null || versionTwo == null || assemblyVersion == null)
      {
        return L.G();
      }

      if (this.IsKeyValid(versionOne))
      {
        this.Licence.ServiceKey = versionOne;
        this.Licence.ServiceId = versionTwo;
        this.Licence.Edition = assemblyVersion;
      }

      this.analytics.G((V.EventCategory)VS.G(8080), anon.get_G(), this.previousPanel);
      return anon;
    }

    private L LogIn()
    {
      this.UserManager.B(this.Licence.CustomerId, this.Form.G(TS.G(15986)).Text);

      return this.Activate();
    }

    private L Validate()
    {
      L lck = this.UserManager.gd(this.Licence.CustomerId);

      if (this.UserManager.get_S())
      {
        if (string.IsNullOrEmpty(this.Licence.ServiceKey))
        {
          return this.Activate();
        }
      }

      this.analytics.G((V.EventCategory)VS.G(8084), lck.get_G(), this.previousPanel);

      return lck;
    }

    private L Register()
    {
      var country = string.Empty;
      var state = string.Empty;

      switch (this.Form.Y(TS.G(14034)).SelectedIndex)
      {
        case 0:
          country = TS.G(22749);
          break;
        case 1:
          country = TS.G(8571);
          break;
        case 2:
          country = TS.G(7925);
          break;
        case 3:
          country = TS.G(10248);
          break;
        case 4:
          country = TS.G(7701);
          break;
        case 5:
          country = TS.G(11126);
          break;
        case 6:
          country = TS.G(10372);
          break;
        case 7:
          country = TS.G(10188);
          break;
      }

      var firstComboBox = this.Form.Y(TS.G(14057));
      state = this.Form.M(firstComboBox.Text);

      var lck = this.UserManager.Z(
        this.Licence.CustomerId,
        this.Form.G(TS.G(13808)).Text,
        this.Form.G(TS.G(14078)).Text,
        this.Form.G(TS.G(14103)).Text,
        state,
        country,
        TS.G(22754),
        TS.G(22754),
        TS.G(22763),
        this.Referrer);

      if ((int)lck.get_G() == VS.G(8088))
      {
        if (string.IsNullOrEmpty(this.Licence.ServiceKey))
        {
          return this.Activate();
        }
      }

      this.analytics.G((V.EventCategory)VS.G(8092), lck.get_G(), this.previousPanel);

      return lck;
    }

    public override void V()
    {
      if ((int)this.S == VS.G(8096))
      {
        if (string.IsNullOrEmpty(this.Referrer))
        {
          this.currentPanel = (W.WizPanel)VS.G(8100);
        }
        else
        {
          this.currentPanel = (W.WizPanel)VS.G(8104);
        }

        var yogabear = this.G();
      }
    }

    /// <summary>
    /// Resource cleanup.
    /// </summary>
    public override void Dispose()
    {
    }

    public override W.WizPanel S
    {
      get
      {
        return this.currentPanel;
      }
    }
  }
}
