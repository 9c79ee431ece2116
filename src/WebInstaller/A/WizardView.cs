/*
 * Abstract base for one installer wizard step. Derived classes implement Next, Back, Retry and
 * Dispose. This class keeps the form passed to the constructor and a licence, referrer and user
 * manager that code in the same assembly assigns after construction.
 */
using System;
using WebInstaller;

namespace A
{
	public abstract class WizardView : IDisposable
	{
        private IWizardForm form;
        private Licence licence;
        private string referrer;
        private UserManager userManager;
        public IInstallationContext Context;

		public WizardView(IWizardForm form)
		{
            this.Form = form;
		}

		public abstract bool Next();

		public abstract bool Back();

		public abstract void Retry();

		public abstract void Dispose();

		public virtual WizPanel CurrentPanel
		{
			get
			{
				// The default panel is read from ConstantPool at runtime rather than named here.
				// Derived views override this to report their own panel.
				return (WizPanel)ConstantPool.GetInt32(6328);
			}
		}

		public virtual string ServiceId
		{
			get
			{
				// Returns an empty string until a licence is assigned, so callers need no null
				// check.
				return this.licence == null ? string.Empty : this.licence.ServiceId;
			}
		}

		public IWizardForm Form
		{
			get
			{
				return this.form;
			}
			private set
			{
				this.form = value;
			}
		}

		public Licence Licence
		{
			get
			{
				return this.licence;
			}
			internal set
			{
				this.licence = value;
			}
		}

		public string Referrer
		{
			get
			{
				return this.referrer;
			}
			internal set
			{
				this.referrer = value;
			}
		}

		public UserManager UserManager
		{
			get
			{
				return this.userManager;
			}
			internal set
			{
				this.userManager = value;
			}
		}

		[Serializable]
		public enum WizPanel : int
		{
			NullPanel,
			Start,
			LicenceKey,
			Referrer,
			NoInternet,
			NoInternetWi,
			Login,
			AskRegistration,
			RegistrationForm,
			DownloadAndInstall,
			Completed_wi,
			Completed_imr,
			Validation,
			Error,
			Loading,
			/// <summary>
			/// Aliases reuse earlier values, e.g. Welcome equals Start (1), so formatting such a
			/// value may yield either name.
			/// </summary>
			Welcome = Start,
			ProductKey = LicenceKey,
			Update = Referrer,
			Prepare = NoInternet,
			Parameters = NoInternetWi,
			Preinstall = Login,
			Unattended = AskRegistration,
			Options = RegistrationForm,
			Completed = DownloadAndInstall,
			Finished = Completed_wi,
			StopService = Validation,
			Final = Error,
			Logo = Loading,
			/// <summary>
			/// Loading is 14, so this is 15.
			/// </summary>
			UpdateWizardForm = Loading + 1
		}
	}
}
