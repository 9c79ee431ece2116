using System;
using WebInstaller;

namespace A
{
	public abstract class W : IDisposable
	{
        private WT form;
        private Licence licence;
        private string referrer;
        private D userManager;
        public CT eh;

		public W(WT form)
		{
            this.Form = form;
		}

		public abstract bool G();

		public abstract bool T();

		public abstract void V();

		public abstract void Dispose();

		public virtual WizPanel S
		{
			get
			{
				return (WizPanel)VS.G(6328);
			}
		}

		public virtual string ServiceId
		{
			get
			{
				return this.licence == null ? string.Empty : this.licence.ServiceId;
			}
		}

		public WT Form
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

		public D UserManager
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
			UpdateWizardForm = Loading + 1
		}
	}
}
