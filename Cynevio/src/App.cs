using System;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
using Cirrious.CrossCore.IoC;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cynevio.Utils;
using Cynevio.ViewModels;
using Cynevio.ViewModels.News;

namespace Cynevio {
	public class ExceptionEventArgs : EventArgs {
		public Exception Exception { get; private set; }

		public ExceptionEventArgs(Exception exception) {
			Exception = exception;
		}
	}

	/// <summary>
	/// Forwards reported errors and exceptions to the subscribers on the main thread
	/// </summary>
	public class ErrorApplicationObject : Cirrious.CrossCore.Core.MvxMainThreadDispatchingObject, IErrorReporter, IErrorSource {
		/// <summary>
		/// Logs an error and passes it to the application
		/// </summary>
		public void ReportError(string error) {
			Cirrious.CrossCore.Mvx.Error(error);

			// Skipping the dispatch when nobody listens avoids a main-thread hop; the error is
			// still logged above.
			if(ErrorReported == null) {
				return;
			}

			this.InvokeOnMainThread(() => {
				// The handler is read again on the main thread because subscribers may have left
				// since the check above.
				var handler = ErrorReported;

				if(handler != null) {
					handler(this, new ErrorEventArgs(error));
				}
			});
		}

		public void ReportException(Exception exception) {
			// Unlike ReportError, exceptions are not logged here, so with no subscriber they are
			// dropped silently.
			if(ExceptionReported == null) {
				return;
			}

			this.InvokeOnMainThread(() => {
				var handler = ExceptionReported;

				if(handler != null) {
					handler(this, new ExceptionEventArgs(exception));
				}
			});
		}

		public event EventHandler<ErrorEventArgs> ErrorReported;
		public event EventHandler<ExceptionEventArgs> ExceptionReported;
	}

	public class App : MvxApplication {
		/// <summary>
		/// Gets called once by MVVMCross when the application first starts
		/// </summary>
		public override void Initialize ()
		{
			// Register all services and repositories on first start
			CreatableTypes().EndingWith ("Service").AsInterfaces ().RegisterAsLazySingleton ();
			CreatableTypes().EndingWith ("Repository").AsInterfaces ().RegisterAsLazySingleton ();
			CreatableTypes().EndingWith ("Manager").AsInterfaces ().RegisterAsLazySingleton ();

			// If the splash video is enabled and hasn't already been shown during the session, show it
			if(Settings.ShowVideoEnable && !Settings.ShowVideoFailed) {
				// The flag is set before the splash starts, so the video is not retried on a later
				// start unless something resets it.
				Settings.ShowVideoFailed = true;
				RegisterAppStart<SplashViewModel>();
			}
			else {	
				RegisterAppStart<NewsListViewModel> ();
			}

			// Both interfaces resolve to this one instance, so reports from IErrorReporter reach
			// subscribers of IErrorSource.
			var errorApplicationObject = new ErrorApplicationObject ();
			Mvx.RegisterSingleton<IErrorReporter> (errorApplicationObject);
			Mvx.RegisterSingleton<IErrorSource> (errorApplicationObject);

			// Runs on every start, after the app start view model is registered; the shared
			// connection is opened first, since the repositories are built only when first used.
			new CoreData.Services.Repository.RepositoryServiceBase(Mvx.Resolve<ISQLiteConnectionFactory>(), Mvx.Resolve<CoreData.Services.IStorageService>());
			CoreData.Services.Repository.RepositoryServiceBase.CleanupDatabase();
		}
	}
}
