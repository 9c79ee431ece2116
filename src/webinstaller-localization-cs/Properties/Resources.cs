using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace WebInstaller.Localization.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(Resources.resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("Localization.Properties.Resources", typeof(Resources).Assembly);
					Resources.resourceMan = resourceManager;
				}
				return Resources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return Resources.resourceCulture;
			}
			set
			{
				Resources.resourceCulture = value;
			}
		}

		internal static string _LanguageID
		{
			get
			{
				return Resources.ResourceManager.GetString("_LanguageID", Resources.resourceCulture);
			}
		}

		internal static string cmn_MsgAuthenticationError
		{
			get
			{
				return Resources.ResourceManager.GetString("cmn_MsgAuthenticationError", Resources.resourceCulture);
			}
		}

		internal static string cmn_MsgCouldNotConnectToServer
		{
			get
			{
				return Resources.ResourceManager.GetString("cmn_MsgCouldNotConnectToServer", Resources.resourceCulture);
			}
		}

		internal static string cmn_MsgGenericAnswersRequest
		{
			get
			{
				return Resources.ResourceManager.GetString("cmn_MsgGenericAnswersRequest", Resources.resourceCulture);
			}
		}

		internal static string cmn_MsgGenericError
		{
			get
			{
				return Resources.ResourceManager.GetString("cmn_MsgGenericError", Resources.resourceCulture);
			}
		}

		internal static string cmn_MsgInternalServerError
		{
			get
			{
				return Resources.ResourceManager.GetString("cmn_MsgInternalServerError", Resources.resourceCulture);
			}
		}

		internal static string cmn_MsgInvalidEmail
		{
			get
			{
				return Resources.ResourceManager.GetString("cmn_MsgInvalidEmail", Resources.resourceCulture);
			}
		}

		internal static string cmn_MsgMandatoryData
		{
			get
			{
				return Resources.ResourceManager.GetString("cmn_MsgMandatoryData", Resources.resourceCulture);
			}
		}

		internal static string cmn_MsgMissingData
		{
			get
			{
				return Resources.ResourceManager.GetString("cmn_MsgMissingData", Resources.resourceCulture);
			}
		}

		internal static string cmn_MsgPolicyTermsChanged
		{
			get
			{
				return Resources.ResourceManager.GetString("cmn_MsgPolicyTermsChanged", Resources.resourceCulture);
			}
		}

		internal static string cmn_MsgUserNotRegistered
		{
			get
			{
				return Resources.ResourceManager.GetString("cmn_MsgUserNotRegistered", Resources.resourceCulture);
			}
		}

		internal static string cmn_MsgUserNotValidated
		{
			get
			{
				return Resources.ResourceManager.GetString("cmn_MsgUserNotValidated", Resources.resourceCulture);
			}
		}

		internal static string register_AskRegistration
		{
			get
			{
				return Resources.ResourceManager.GetString("register_AskRegistration", Resources.resourceCulture);
			}
		}

		internal static string register_btnBack
		{
			get
			{
				return Resources.ResourceManager.GetString("register_btnBack", Resources.resourceCulture);
			}
		}

		internal static string register_btnExit
		{
			get
			{
				return Resources.ResourceManager.GetString("register_btnExit", Resources.resourceCulture);
			}
		}

		internal static string register_btnLostPassword
		{
			get
			{
				return Resources.ResourceManager.GetString("register_btnLostPassword", Resources.resourceCulture);
			}
		}

		internal static string register_btnNext
		{
			get
			{
				return Resources.ResourceManager.GetString("register_btnNext", Resources.resourceCulture);
			}
		}

		internal static string register_btnPasteCode
		{
			get
			{
				return Resources.ResourceManager.GetString("register_btnPasteCode", Resources.resourceCulture);
			}
		}

		internal static string register_btnRetry
		{
			get
			{
				return Resources.ResourceManager.GetString("register_btnRetry", Resources.resourceCulture);
			}
		}

		internal static string register_btnSaveCode
		{
			get
			{
				return Resources.ResourceManager.GetString("register_btnSaveCode", Resources.resourceCulture);
			}
		}

		internal static string register_btnStart
		{
			get
			{
				return Resources.ResourceManager.GetString("register_btnStart", Resources.resourceCulture);
			}
		}

		internal static string register_btnValidationSendAgain
		{
			get
			{
				return Resources.ResourceManager.GetString("register_btnValidationSendAgain", Resources.resourceCulture);
			}
		}

		internal static string register_chk3rdParty
		{
			get
			{
				return Resources.ResourceManager.GetString("register_chk3rdParty", Resources.resourceCulture);
			}
		}

		internal static string register_chkDEM
		{
			get
			{
				return Resources.ResourceManager.GetString("register_chkDEM", Resources.resourceCulture);
			}
		}

		internal static string register_chkIAgree
		{
			get
			{
				return Resources.ResourceManager.GetString("register_chkIAgree", Resources.resourceCulture);
			}
		}

		internal static string register_chkNewsletter
		{
			get
			{
				return Resources.ResourceManager.GetString("register_chkNewsletter", Resources.resourceCulture);
			}
		}

		internal static string register_chkRegisterNow
		{
			get
			{
				return Resources.ResourceManager.GetString("register_chkRegisterNow", Resources.resourceCulture);
			}
		}

		internal static string register_Error
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error", Resources.resourceCulture);
			}
		}

		internal static string register_Error_AccountNotValidated
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_AccountNotValidated", Resources.resourceCulture);
			}
		}

		internal static string register_Error_CouldNotConnectToServer
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_CouldNotConnectToServer", Resources.resourceCulture);
			}
		}

		internal static string register_Error_InvalidLoginData
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_InvalidLoginData", Resources.resourceCulture);
			}
		}

		internal static string register_Error_Licence_ExtendableNotFound
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_Licence_ExtendableNotFound", Resources.resourceCulture);
			}
		}

		internal static string register_Error_Licence_SupersedableNotFound
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_Licence_SupersedableNotFound", Resources.resourceCulture);
			}
		}

		internal static string register_Error_LicenceKey_Disabled
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_LicenceKey_Disabled", Resources.resourceCulture);
			}
		}

		internal static string register_Error_LicenceKey_DoesntExist
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_LicenceKey_DoesntExist", Resources.resourceCulture);
			}
		}

		internal static string register_Error_LicenceKey_EditionDoesntMatch
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_LicenceKey_EditionDoesntMatch", Resources.resourceCulture);
			}
		}

		internal static string register_Error_LicenceKey_EditionDoesntMatch_Referrer
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_LicenceKey_EditionDoesntMatch_Referrer", Resources.resourceCulture);
			}
		}

		internal static string register_Error_LicenceKey_EmailCannotUpgrade
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_LicenceKey_EmailCannotUpgrade", Resources.resourceCulture);
			}
		}

		internal static string register_Error_LicenceKey_QtyDoesntMatch
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_LicenceKey_QtyDoesntMatch", Resources.resourceCulture);
			}
		}

		internal static string register_Error_LicenceKey_Refunded
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_LicenceKey_Refunded", Resources.resourceCulture);
			}
		}

		internal static string register_Error_LicenceKey_RegisteredToOtherEmail
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_LicenceKey_RegisteredToOtherEmail", Resources.resourceCulture);
			}
		}

		internal static string register_Error_LicenceKey_Upgraded
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_LicenceKey_Upgraded", Resources.resourceCulture);
			}
		}

		internal static string register_Error_LicenceKey_VersionNotInstallable
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_LicenceKey_VersionNotInstallable", Resources.resourceCulture);
			}
		}

		internal static string register_Error_Referrer_DoesntExist
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_Referrer_DoesntExist", Resources.resourceCulture);
			}
		}

		internal static string register_Error_Referrer_Expired
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_Referrer_Expired", Resources.resourceCulture);
			}
		}

		internal static string register_Error_Referrer_LKsNotAvailable
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_Referrer_LKsNotAvailable", Resources.resourceCulture);
			}
		}

		internal static string register_Error_SessionTimeOut
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_SessionTimeOut", Resources.resourceCulture);
			}
		}

		internal static string register_Error_TooManyInstallations
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Error_TooManyInstallations", Resources.resourceCulture);
			}
		}

		internal static string register_InfoUnlock
		{
			get
			{
				return Resources.ResourceManager.GetString("register_InfoUnlock", Resources.resourceCulture);
			}
		}

		internal static string register_InvalidPassword
		{
			get
			{
				return Resources.ResourceManager.GetString("register_InvalidPassword", Resources.resourceCulture);
			}
		}

		internal static string register_InvalidPasswordLenght
		{
			get
			{
				return Resources.ResourceManager.GetString("register_InvalidPasswordLenght", Resources.resourceCulture);
			}
		}

		internal static string register_InvalidUnlockCode
		{
			get
			{
				return Resources.ResourceManager.GetString("register_InvalidUnlockCode", Resources.resourceCulture);
			}
		}

		internal static string register_lblCompleteDescr
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblCompleteDescr", Resources.resourceCulture);
			}
		}

		internal static string register_lblCompleteTitle
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblCompleteTitle", Resources.resourceCulture);
			}
		}

		internal static string register_lblCountry
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblCountry", Resources.resourceCulture);
			}
		}

		internal static string register_lblDownloadDescr
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblDownloadDescr", Resources.resourceCulture);
			}
		}

		internal static string register_lblEmail
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblEmail", Resources.resourceCulture);
			}
		}

		internal static string register_lblEULA
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblEULA", Resources.resourceCulture);
			}
		}

		internal static string register_lblFirstName
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblFirstName", Resources.resourceCulture);
			}
		}

		internal static string register_lblIAgree
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblIAgree", Resources.resourceCulture);
			}
		}

		internal static string register_lblIAgree_And
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblIAgree_And", Resources.resourceCulture);
			}
		}

		internal static string register_lblLanguage
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblLanguage", Resources.resourceCulture);
			}
		}

		internal static string register_lblLastName
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblLastName", Resources.resourceCulture);
			}
		}

		internal static string register_lblLicenceKey
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblLicenceKey", Resources.resourceCulture);
			}
		}

		internal static string register_lblLicenceKeyDescr
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblLicenceKeyDescr", Resources.resourceCulture);
			}
		}

		internal static string register_lblLicenseInfo
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblLicenseInfo", Resources.resourceCulture);
			}
		}

		internal static string register_lblLoading
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblLoading", Resources.resourceCulture);
			}
		}

		internal static string register_lblLoginDescr
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblLoginDescr", Resources.resourceCulture);
			}
		}

		internal static string register_lblLostPassword
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblLostPassword", Resources.resourceCulture);
			}
		}

		internal static string register_lblManualUnlockDescr
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblManualUnlockDescr", Resources.resourceCulture);
			}
		}

		internal static string register_lblNeedHelp
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblNeedHelp", Resources.resourceCulture);
			}
		}

		internal static string register_lblNewsletter
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblNewsletter", Resources.resourceCulture);
			}
		}

		internal static string register_lblNoInternetDescr
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblNoInternetDescr", Resources.resourceCulture);
			}
		}

		internal static string register_lblNoInternetDescr_manualUnlock
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblNoInternetDescr_manualUnlock", Resources.resourceCulture);
			}
		}

		internal static string register_lblNoInternetWiDescr
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblNoInternetWiDescr", Resources.resourceCulture);
			}
		}

		internal static string register_lblNoInternetWiDescrDownloadFail
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblNoInternetWiDescrDownloadFail", Resources.resourceCulture);
			}
		}

		internal static string register_lblPassword
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblPassword", Resources.resourceCulture);
			}
		}

		internal static string register_lblPasteCode
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblPasteCode", Resources.resourceCulture);
			}
		}

		internal static string register_lblReferrerDescr
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblReferrerDescr", Resources.resourceCulture);
			}
		}

		internal static string register_lblRegister
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblRegister", Resources.resourceCulture);
			}
		}

		internal static string register_lblRegisterBullet1
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblRegisterBullet1", Resources.resourceCulture);
			}
		}

		internal static string register_lblRegisterBullet2
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblRegisterBullet2", Resources.resourceCulture);
			}
		}

		internal static string register_lblRegisterBullet3
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblRegisterBullet3", Resources.resourceCulture);
			}
		}

		internal static string register_lblRegisterBullet4
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblRegisterBullet4", Resources.resourceCulture);
			}
		}

		internal static string register_lblRegisterBullet5
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblRegisterBullet5", Resources.resourceCulture);
			}
		}

		internal static string register_lblRegistration
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblRegistration", Resources.resourceCulture);
			}
		}

		internal static string register_lblRegPasswordRepeat
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblRegPasswordRepeat", Resources.resourceCulture);
			}
		}

		internal static string register_lblRetry
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblRetry", Resources.resourceCulture);
			}
		}

		internal static string register_lblSaveCode
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblSaveCode", Resources.resourceCulture);
			}
		}

		internal static string register_lblSpamWarning
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblSpamWarning", Resources.resourceCulture);
			}
		}

		internal static string register_lblStartDescr
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblStartDescr", Resources.resourceCulture);
			}
		}

		internal static string register_lblStartTitle
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblStartTitle", Resources.resourceCulture);
			}
		}

		internal static string register_lblTerms
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblTerms", Resources.resourceCulture);
			}
		}

		internal static string register_lblTermsPolicy
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblTermsPolicy", Resources.resourceCulture);
			}
		}

		internal static string register_lblUnlockCode
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblUnlockCode", Resources.resourceCulture);
			}
		}

		internal static string register_lblUsername
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblUsername", Resources.resourceCulture);
			}
		}

		internal static string register_lblValidationAlert
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblValidationAlert", Resources.resourceCulture);
			}
		}

		internal static string register_lblValidationDescr
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblValidationDescr", Resources.resourceCulture);
			}
		}

		internal static string register_lblValidationEmail
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblValidationEmail", Resources.resourceCulture);
			}
		}

		internal static string register_lblValidationSendAgain
		{
			get
			{
				return Resources.ResourceManager.GetString("register_lblValidationSendAgain", Resources.resourceCulture);
			}
		}

		internal static string register_LicenceKey
		{
			get
			{
				return Resources.ResourceManager.GetString("register_LicenceKey", Resources.resourceCulture);
			}
		}

		internal static string register_Loading
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Loading", Resources.resourceCulture);
			}
		}

		internal static string register_Login
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Login", Resources.resourceCulture);
			}
		}

		internal static string register_ManualUnlock
		{
			get
			{
				return Resources.ResourceManager.GetString("register_ManualUnlock", Resources.resourceCulture);
			}
		}

		internal static string register_NoInternet
		{
			get
			{
				return Resources.ResourceManager.GetString("register_NoInternet", Resources.resourceCulture);
			}
		}

		internal static string register_Referrer
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Referrer", Resources.resourceCulture);
			}
		}

		internal static string register_RegistrationForm
		{
			get
			{
				return Resources.ResourceManager.GetString("register_RegistrationForm", Resources.resourceCulture);
			}
		}

		internal static string register_Title
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Title", Resources.resourceCulture);
			}
		}

		internal static string register_Validation
		{
			get
			{
				return Resources.ResourceManager.GetString("register_Validation", Resources.resourceCulture);
			}
		}

		internal static string webinstaller_btnStart
		{
			get
			{
				return Resources.ResourceManager.GetString("webinstaller_btnStart", Resources.resourceCulture);
			}
		}

		internal static string webinstaller_complete_descr_success
		{
			get
			{
				return Resources.ResourceManager.GetString("webinstaller_complete_descr_success", Resources.resourceCulture);
			}
		}

		internal static string webinstaller_complete_title_success
		{
			get
			{
				return Resources.ResourceManager.GetString("webinstaller_complete_title_success", Resources.resourceCulture);
			}
		}

		internal static string webinstaller_Download
		{
			get
			{
				return Resources.ResourceManager.GetString("webinstaller_Download", Resources.resourceCulture);
			}
		}

		internal static string webinstaller_Install
		{
			get
			{
				return Resources.ResourceManager.GetString("webinstaller_Install", Resources.resourceCulture);
			}
		}

		internal static string webinstaller_Installer_Installing
		{
			get
			{
				return Resources.ResourceManager.GetString("webinstaller_Installer_Installing", Resources.resourceCulture);
			}
		}

		internal static string webinstaller_Installer_Preparing
		{
			get
			{
				return Resources.ResourceManager.GetString("webinstaller_Installer_Preparing", Resources.resourceCulture);
			}
		}

		internal static string webinstaller_Installer_Starting
		{
			get
			{
				return Resources.ResourceManager.GetString("webinstaller_Installer_Starting", Resources.resourceCulture);
			}
		}

		internal static string webinstaller_lblStartDescr
		{
			get
			{
				return Resources.ResourceManager.GetString("webinstaller_lblStartDescr", Resources.resourceCulture);
			}
		}

		internal static string webinstaller_lblStartTitle
		{
			get
			{
				return Resources.ResourceManager.GetString("webinstaller_lblStartTitle", Resources.resourceCulture);
			}
		}

		internal static string webinstaller_NoInternetWi
		{
			get
			{
				return Resources.ResourceManager.GetString("webinstaller_NoInternetWi", Resources.resourceCulture);
			}
		}

		internal static string webinstaller_NoInternetWiDownloadFail
		{
			get
			{
				return Resources.ResourceManager.GetString("webinstaller_NoInternetWiDownloadFail", Resources.resourceCulture);
			}
		}

		internal static string webinstaller_Title
		{
			get
			{
				return Resources.ResourceManager.GetString("webinstaller_Title", Resources.resourceCulture);
			}
		}
	}
}
