namespace A
{
  using System;
  using System.Collections.Generic;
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
      FK.G(this, licence);
      ZK.G(this, models);
      this.eh = timings;
      BK.G(this, this.eh.G);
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
      TextBox firstTextBox = VQ.G(this).G(TS.G(17014));
      TextBox secondTextBox = VQ.G(this).G(TS.G(15986));
      TextBox thirdTextBox = VQ.G(this).G(TS.G(17186));
      TextBox fourthTextBox = VQ.G(this).G(TS.G(17157));
      TextBox fifthTextBox = VQ.G(this).G(TS.G(17128));
      TextBox sixthTextBox = VQ.G(this).G(TS.G(17099));
      TextBox seventhTextBox = VQ.G(this).G(TS.G(15940));
      TextBox eighthTextBox = VQ.G(this).G(TS.G(16668));
      TextBox ninethTextBox = VQ.G(this).G(TS.G(14078));
      TextBox tenthTextBox = VQ.G(this).G(TS.G(14103));
      TextBox eleventhTextBox = VQ.G(this).G(TS.G(13808));
      TextBox twelvethTextBox = VQ.G(this).G(TS.G(13837));
      Label firstLabel = VQ.G(this).T(TS.G(14424));
      Label secondLabel = VQ.G(this).T(TS.G(15651));
      Label thirdLabel = VQ.G(this).T(TS.G(15438));
      Label fourthLabel = VQ.G(this).T(TS.G(14608));
      ComboBox firstComboBox = VQ.G(this).Y(TS.G(14057));
      CheckBox firstCheckBox = VQ.G(this).V(TS.G(15126));
      Panel firstPanel = VQ.G(this).E(TS.G(15396));
      ErrorProvider errorProvider = VQ.G(this).I();
      Button firstButton = VQ.G(this).S(TS.G(14563));
      RQ.G(errorProvider);
      QQ.G(errorProvider, (ErrorBlinkStyle)VS.G(7252));
      switch (this.currentPanel)
      {
        case W.WizPanel.NullPanel:
          this.E((W.WizPanel)VS.G(7256));
          break;
        case W.WizPanel.Start:
          if (SQ.G(KQ.G(TQ.G(this))))
          {
            YQ.G(TQ.G(this), TQ.G(this).S());
          }

          if (SQ.G(EQ.G(this)))
          {
            this.E((W.WizPanel)VS.G(7260));
          }
          else
          {
            this.E((W.WizPanel)VS.G(7264));
          }

          break;
        case W.WizPanel.LicenceKey:
          UQ.G(firstTextBox, NY.G(SU.G(firstTextBox)));
          UQ.G(thirdTextBox, NY.G(SU.G(thirdTextBox)));
          UQ.G(fourthTextBox, NY.G(SU.G(fourthTextBox)));
          UQ.G(fifthTextBox, NY.G(SU.G(fifthTextBox)));
          UQ.G(sixthTextBox, NY.G(SU.G(sixthTextBox)));
          UQ.G(firstLabel, SU.G(firstTextBox));
          UQ.G(seventhTextBox, SU.G(firstTextBox));
          if (YE.G(SU.G(thirdTextBox)) != VS.G(7268) || YE.G(SU.G(fourthTextBox)) !=
            VS.G(7272) || YE.G(SU.G(fifthTextBox)) != VS.G(7276) || YE.G(SU.G(sixthTextBox)) != VS.G(7280))
          {
            DialogResult licenceKeyLengthDealResult = YM.G(
              HQ.G(TS.G(21889)),
              KM.G(),
              (MessageBoxButtons)VS.G(7284),
              (MessageBoxIcon)VS.G(7288));
            DJ.G(errorProvider, sixthTextBox, HQ.G(TS.G(21926)));
            bool licenceFour = GU.G(thirdTextBox);

            this.E((W.WizPanel)VS.G(7292));
            break;
          }

          if (!this.IsValidEmail(SU.G(firstTextBox)))
          {
            DialogResult mainEmailTakenResult = YM.G(
              HQ.G(TS.G(21967)),
              KM.G(),
              (MessageBoxButtons)VS.G(7296),
              (MessageBoxIcon)VS.G(7300));
            DJ.G(errorProvider, firstTextBox, HQ.G(TS.G(21967)));
            bool mainEmailTakenFocus = GU.G(firstTextBox);

            this.E((W.WizPanel)VS.G(7304));
            break;
          }

          Licence licenceToUpdate = TQ.G(this);
          string[] licenceKeyParts = LVT.G(VS.G(7308));
          licenceKeyParts[VS.G(7312)] = SU.G(thirdTextBox);
          licenceKeyParts[VS.G(7316)] = TS.G(12850);
          licenceKeyParts[VS.G(7320)] = SU.G(fourthTextBox);
          licenceKeyParts[VS.G(7324)] = TS.G(12850);
          licenceKeyParts[VS.G(7328)] = SU.G(fifthTextBox);
          licenceKeyParts[VS.G(7332)] = TS.G(12850);
          licenceKeyParts[VS.G(7336)] = SU.G(sixthTextBox);
          OO.T(licenceToUpdate, NE.G(licenceKeyParts));

          HO.T(TQ.G(this), SU.G(firstTextBox));

          this.previousPanel = this.currentPanel;
          this.E((W.WizPanel)VS.G(7340));

          SY.G();

          if (!this.skipConnectionCheck)
          {
            if (!GQ.G(this).B())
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
              MC.G(firstCheckBox, VS.G(7380) != 0);
              IQ.G(firstCheckBox, VS.G(7384) != 0);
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
                LJ.G(thirdLabel, lckInternet.get_G());
                LJ.G(firstPanel, (W.WizPanel)VS.G(7408));
                this.E((W.WizPanel)VS.G(7412));
              }
              break;
            }
          }

          break;
        case W.WizPanel.Referrer:
          UQ.G(eighthTextBox, NY.G(SU.G(eighthTextBox)));
          UQ.G(firstLabel, SU.G(eighthTextBox));
          UQ.G(seventhTextBox, SU.G(eighthTextBox));
          if (!this.IsValidEmail(SU.G(eighthTextBox)))
          {
            DialogResult companyEmailTakenResult = YM.G(
              HQ.G(TS.G(21967)),
              KM.G(),
              (MessageBoxButtons)VS.G(7416),
              (MessageBoxIcon)VS.G(7420));
            DJ.G(errorProvider, eighthTextBox, HQ.G(TS.G(21967)));
            bool companyEmailTakenFocus = GU.G(eighthTextBox);

            this.E((W.WizPanel)VS.G(7424));
            break;
          }

          HO.T(TQ.G(this), SU.G(eighthTextBox));
          this.previousPanel = this.currentPanel;
          this.E((W.WizPanel)VS.G(7428));

          SY.G();

          if (!this.skipConnectionCheck)
          {
            if (!GQ.G(this).B())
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
              MC.G(firstCheckBox, VS.G(7476) != 0);
              IQ.G(firstCheckBox, VS.G(7480) != 0);
              this.E((W.WizPanel)VS.G(7484));
              break;
            }

            default:
            {
              if ((int)referrerStatus == VS.G(7440))
              {
                UQ.G(firstTextBox, SU.G(eighthTextBox));
                BK.G(this, string.Empty);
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
                LJ.G(thirdLabel, lckInternetRef.get_G());
                LJ.G(firstPanel, (W.WizPanel)VS.G(7512));
                this.E((W.WizPanel)VS.G(7516));
              }
              break;
            }
          }

          break;
        case W.WizPanel.Login:
          UQ.G(seventhTextBox, NY.G(SU.G(seventhTextBox)));
          if (SQ.G(SU.G(seventhTextBox)))
          {
            DialogResult emailMissingResult = YM.G(
              HQ.G(TS.G(21889)),
              KM.G(),
              (MessageBoxButtons)VS.G(7520),
              (MessageBoxIcon)VS.G(7524));
            DJ.G(errorProvider, seventhTextBox, HQ.G(TS.G(21926)));
            bool emailMissingFocus = GU.G(seventhTextBox);

            this.E((W.WizPanel)VS.G(7528));
          }
          else if (!this.IsValidEmail(SU.G(seventhTextBox)))
          {
            DialogResult referrerEmailTakenResult = YM.G(
              HQ.G(TS.G(21967)),
              KM.G(),
              (MessageBoxButtons)VS.G(7532),
              (MessageBoxIcon)VS.G(7536));
            DJ.G(errorProvider, seventhTextBox, HQ.G(TS.G(21967)));
            bool referrerEmailTakenFocus = GU.G(seventhTextBox);

            this.E((W.WizPanel)VS.G(7540));
          }
          else if (SQ.G(SU.G(secondTextBox)) || SQ.G(SU.G(seventhTextBox)))
          {
            DialogResult emailOrPasswordMissingResult = YM.G(
              HQ.G(TS.G(21889)),
              KM.G(),
              (MessageBoxButtons)VS.G(7544),
              (MessageBoxIcon)VS.G(7548));
            DJ.G(errorProvider, secondTextBox, HQ.G(TS.G(21926)));
            bool emailOrPasswordMissingFocus = GU.G(secondTextBox);

            this.E((W.WizPanel)VS.G(7552));
          }
          else
          {
            HO.T(TQ.G(this), SU.G(seventhTextBox));
            this.previousPanel = this.currentPanel;
            this.E((W.WizPanel)VS.G(7556));

            SY.G();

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
              LJ.G(thirdLabel, lck.get_G());
              LJ.G(firstPanel, (W.WizPanel)VS.G(7584));
              this.E((W.WizPanel)VS.G(7588));
            }
          }

          break;
        case W.WizPanel.NoInternet:
          this.E(this.currentPanel);
          break;
        case W.WizPanel.AskRegistration:
          if (TM.G(firstCheckBox))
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
          UQ.G(ninethTextBox, NY.G(SU.G(ninethTextBox)));
          UQ.G(tenthTextBox, NY.G(SU.G(tenthTextBox)));
          List<Control> emptyPanels = VL.G();

          if (SQ.G(SU.G(ninethTextBox)))
          {
            GL.G(emptyPanels, ninethTextBox);
          }

          if (SQ.G(SU.G(tenthTextBox)))
          {
            GL.G(emptyPanels, tenthTextBox);
          }

          if (TL.G(firstComboBox) == 0)
          {
            GL.G(emptyPanels, firstComboBox);
          }

          if (SQ.G(SU.G(eleventhTextBox)))
          {
            GL.G(emptyPanels, eleventhTextBox);
          }

          if (FJ.G(emptyPanels) > VS.G(7604))
          {
            DialogResult regFormMissingResult = YM.G(
              HQ.G(TS.G(21889)),
              KM.G(),
              (MessageBoxButtons)VS.G(7608),
              (MessageBoxIcon)VS.G(7612));
            QQ.G(errorProvider, (ErrorBlinkStyle)(FJ.G(emptyPanels) == VS.G(7616) ? VS.G(7624) : VS.G(7620)));
            foreach (Control control in emptyPanels)
            {
              DJ.G(errorProvider, control, HQ.G(TS.G(21926)));
            }

            bool focused = GU.G(XJ.G(emptyPanels, VS.G(7628)));

            this.E((W.WizPanel)VS.G(7632));
          }
          else if (YE.G(SU.G(eleventhTextBox)) < VS.G(7636))
          {
            DialogResult regFormEmailLongEnoughResult = YM.G(
              HQ.G(TS.G(22006)),
              KM.G(),
              (MessageBoxButtons)VS.G(7640),
              (MessageBoxIcon)VS.G(7644));
            DJ.G(errorProvider, eleventhTextBox, HQ.G(TS.G(22006)));
            bool regFormEmailLongEnoughFocus = GU.G(eleventhTextBox);

            this.E((W.WizPanel)VS.G(7648));
          }
          else if (WU.G(SU.G(eleventhTextBox), SU.G(twelvethTextBox)))
          {
            DialogResult regFormEmailsMatchResult = YM.G(
              HQ.G(TS.G(22067)),
              KM.G(),
              (MessageBoxButtons)VS.G(7652),
              (MessageBoxIcon)VS.G(7656));
            DJ.G(errorProvider, twelvethTextBox, HQ.G(TS.G(22067)));
            bool regFormEmailsMatchFocus = GU.G(twelvethTextBox);

            this.E((W.WizPanel)VS.G(7660));
          }
          else
          {
            this.previousPanel = this.currentPanel;
            this.E((W.WizPanel)VS.G(7664));

            SY.G();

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
              LJ.G(thirdLabel, lckReg.get_G());
              LJ.G(firstPanel, (W.WizPanel)VS.G(7696));
              this.E((W.WizPanel)VS.G(7700));
            }
          }

          break;
        case W.WizPanel.Validation:
          this.previousPanel = this.currentPanel;
          this.E((W.WizPanel)VS.G(7704));

          SY.G();

          L lckValid = this.Validate();
          L.StatusCode validationStatus = lckValid.get_G();
          if ((int)validationStatus == VS.G(7708))
          {
            this.analytics.G(this.validationTimer);
            return VS.G(7720) != 0;
          }

          if ((int)validationStatus == VS.G(7712))
          {
            LJ.G(thirdLabel, lckValid.get_G());
            LJ.G(firstPanel, (W.WizPanel)VS.G(7724));
            this.E((W.WizPanel)VS.G(7728));
          }
          else if ((int)validationStatus == VS.G(7716))
          {
            LJ.G(thirdLabel, lckValid.get_G());
            LJ.G(firstPanel, (W.WizPanel)VS.G(7732));
            this.E((W.WizPanel)VS.G(7736));
          }
          else
          {
            LJ.G(thirdLabel, lckValid.get_G());
            LJ.G(firstPanel, (W.WizPanel)VS.G(7740));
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
          if (SQ.G(EQ.G(this)))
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
            var panel = VQ.G(this).E(TS.G(15396));
            var storedPanel = SL.G(panel);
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
        Label errorLabel = VQ.G(this).T(TS.G(15438));
        UQ.G(errorLabel, HQ.G("register_Error_" + SL.G(errorLabel)));
      }

      this.currentPanel = panel;
    }

    private bool IsValidEmail(string dad)
    {
      var yeah = VS.G(7916) != 0;

      if (!EM.G(dad, TS.G(12408)))
      {
        yeah = VS.G(7920) != 0;
      }

      return yeah;
    }

    private bool IsKeyValid(string mum)
    {
      if (YE.G(mum) < VS.G(7924))
      {
        return VS.G(7928) != 0;
      }

      var brotherOne = PA.G(TQ.G(this));
      NO.T(TQ.G(this), mum);
      var brotherTwo = TQ.G(this).amp();
      NO.T(TQ.G(this), brotherOne);

      return brotherTwo;
    }

    private L Activate()
    {
      L anon;

      if (SQ.G(BA.G(TQ.G(this))))
      {
        anon = GQ.G(this).B(TQ.G(this), EQ.G(this));

        this.continueOnError = VS.G(7932) != 0;
        var onlyOffline = anon.amw(TS.G(22336));
        if (onlyOffline != null)
        {
          this.continueOnError = YR.G(RE.G(onlyOffline), TS.G(22361));
        }

        if ((int)anon.get_G() != VS.G(7936))
        {
          if ((int)anon.get_G() != VS.G(7940))
          {
            if ((int)anon.get_G() == VS.G(7944))
            {
              this.analytics.G(CA.G(LS.G(TS.G(22370), EQ.G(this))), VS.G(7948) != 0);
            }
            else if ((int)anon.get_G() == VS.G(7952))
            {
              this.analytics.G(CA.G(LS.G(TS.G(22419), EQ.G(this))), VS.G(7956) != 0);
            }
            else if ((int)anon.get_G() == VS.G(7960))
            {
              string[] reasonParts = LVT.G(VS.G(7964));
              reasonParts[VS.G(7968)] = TS.G(22504);
              reasonParts[VS.G(7972)] = EQ.G(this);
              reasonParts[VS.G(7976)] = TS.G(22551);
              reasonParts[VS.G(7980)] = ON.T(TQ.G(this));
              reasonParts[VS.G(7984)] = TS.G(22556);
              this.analytics.G(CA.G(NE.G(reasonParts)), VS.G(7988) != 0);
            }

            return anon;
          }

          anon = GQ.G(this).amx(ZA.G(TQ.G(this)), EQ.G(this));
          if ((int)anon.get_G() != VS.G(7992))
          {
            if ((int)anon.get_G() == VS.G(7996))
            {
              this.analytics.G(CA.G(LS.G(TS.G(22559), ZA.G(TQ.G(this)))), VS.G(8000) != 0);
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

        OO.T(TQ.G(this), syncCheck);
      }

      try
      {
        anon = GQ.G(this).Z(TQ.G(this), EQ.G(this));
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

        anon = GQ.G(this).amx(ZA.G(TQ.G(this)), EQ.G(this));
        if ((int)anon.get_G() != VS.G(8020))
        {
          if ((int)anon.get_G() == VS.G(8024))
          {
            this.analytics.G(CA.G(LS.G(TS.G(22559), ZA.G(TQ.G(this)))), VS.G(8028) != 0);
          }

          return anon;
        }

        return this.Activate();
      }

      try
      {
        anon = GQ.G(this).B(TQ.G(this), FY.G(this.eh), EQ.G(this), OR.G(VE.G(this.eh)));
      }
      catch (Exception e)
      {
        anon = L.G(e);
      }

      if ((int)anon.get_G() != VS.G(8032))
      {
        if ((int)anon.get_G() == VS.G(8036))
        {
          if (!SQ.G(EQ.G(this)))
          {
            string[] failureParts = LVT.G(VS.G(8040));
            failureParts[VS.G(8044)] = TS.G(22604);
            failureParts[VS.G(8048)] = EQ.G(this);
            failureParts[VS.G(8052)] = TS.G(22673);
            failureParts[VS.G(8056)] = BY.G(this.eh);
            failureParts[VS.G(8060)] = TS.G(826);
            failureParts[VS.G(8064)] = GK.G(FY.G(this.eh), CVT.G) ? ZY.G(FY.G(this.eh)) : string.Empty;
            failureParts[VS.G(8068)] = TS.G(4565);
            this.analytics.G(CA.G(NE.G(failureParts)), VS.G(8072) != 0);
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
        NO.T(TQ.G(this), versionOne);
        CO.T(TQ.G(this), versionTwo);
        WO.T(TQ.G(this), assemblyVersion);
      }

      this.analytics.G((V.EventCategory)VS.G(8080), anon.get_G(), this.previousPanel);
      return anon;
    }

    private L LogIn()
    {
      GQ.G(this).B(ZA.G(TQ.G(this)), SU.G(VQ.G(this).G(TS.G(15986))));

      return this.Activate();
    }

    private L Validate()
    {
      L lck = GQ.G(this).gd(ZA.G(TQ.G(this)));

      if (GQ.G(this).get_S())
      {
        if (SQ.G(PA.G(TQ.G(this))))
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

      switch (TL.G(VQ.G(this).Y(TS.G(14034))))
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

      var firstComboBox = VQ.G(this).Y(TS.G(14057));
      state = VQ.G(this).M(SU.G(firstComboBox));

      var lck = GQ.G(this).Z(
        ZA.G(TQ.G(this)),
        SU.G(VQ.G(this).G(TS.G(13808))),
        SU.G(VQ.G(this).G(TS.G(14078))),
        SU.G(VQ.G(this).G(TS.G(14103))),
        state,
        country,
        TS.G(22754),
        TS.G(22754),
        TS.G(22763),
        EQ.G(this));

      if ((int)lck.get_G() == VS.G(8088))
      {
        if (SQ.G(PA.G(TQ.G(this))))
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
        if (SQ.G(EQ.G(this)))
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
