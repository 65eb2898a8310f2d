/*
 * Contract for showing and hiding a progress dialog with two calls.
 */
namespace CalriRix.Dependency
{
    public interface IProgressDialog
    {
        void ProgressDialogShow();
        void ProgressDialogHide();
    }
}
