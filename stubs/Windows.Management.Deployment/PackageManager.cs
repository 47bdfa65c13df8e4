// Stand-in for Windows.Management.Deployment of the Windows Runtime (Windows.winmd): the package
// manager that stages and provisions MSIX packages, with only the members that the custom actions
// call. There is no package store on this machine: staging finishes at once, Completed when the
// package file exists and Error otherwise; provisioning is Completed once this manager has staged
// a package.
using System;
using System.IO;
using Windows.Foundation;

namespace Windows.Management.Deployment
{
    public sealed class PackageManager
    {
        private bool staged;

        public IAsyncOperationWithProgress<DeploymentResult, DeploymentProgress> StagePackageByUriAsync(Uri packageUri, StagePackageOptions options)
        {
            staged = File.Exists(packageUri.LocalPath);
            return staged
                ? new DeploymentOperation(AsyncStatus.Completed, null, string.Empty)
                : new DeploymentOperation(AsyncStatus.Error, new FileNotFoundException(null, packageUri.LocalPath), "The package file " + packageUri.LocalPath + " was not found.");
        }

        public IAsyncOperation<DeploymentResult> ProvisionPackageForAllUsersAsync(string mainPackageFamilyName)
        {
            return staged
                ? new DeploymentOperation(AsyncStatus.Completed, null, string.Empty)
                : new DeploymentOperation(AsyncStatus.Error, new InvalidOperationException(), "The package " + mainPackageFamilyName + " is not staged.");
        }
    }

    public sealed class StagePackageOptions
    {
        public Uri ExternalLocationUri { get; set; }
    }

    public sealed class DeploymentResult
    {
        internal DeploymentResult(string errorText) { ErrorText = errorText; }

        public string ErrorText { get; }
    }

    public struct DeploymentProgress
    {
    }

    internal sealed class DeploymentOperation : IAsyncOperation<DeploymentResult>, IAsyncOperationWithProgress<DeploymentResult, DeploymentProgress>
    {
        private readonly DeploymentResult result;
        private AsyncOperationCompletedHandler<DeploymentResult> completed;
        private AsyncOperationWithProgressCompletedHandler<DeploymentResult, DeploymentProgress> completedWithProgress;

        internal DeploymentOperation(AsyncStatus status, Exception errorCode, string errorText)
        {
            Status = status;
            ErrorCode = errorCode;
            result = new DeploymentResult(errorText);
        }

        public AsyncStatus Status { get; }

        public Exception ErrorCode { get; }

        public DeploymentResult GetResults() => result;

        AsyncOperationCompletedHandler<DeploymentResult> IAsyncOperation<DeploymentResult>.Completed
        {
            get => completed;
            set { completed = value; value?.Invoke(this, Status); }
        }

        AsyncOperationWithProgressCompletedHandler<DeploymentResult, DeploymentProgress> IAsyncOperationWithProgress<DeploymentResult, DeploymentProgress>.Completed
        {
            get => completedWithProgress;
            set { completedWithProgress = value; value?.Invoke(this, Status); }
        }
    }
}
