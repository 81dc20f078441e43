// Stand-in for ClickOnce's System.Deployment.Application.InvalidDeploymentException (.NET Framework only):
// nothing in .NET raises it, so the catch that names it is simply never taken.
namespace System.Deployment.Application
{
    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException()
        {
        }

        public InvalidDeploymentException(string message)
            : base(message)
        {
        }

        public InvalidDeploymentException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
