/*
 * Lets a view model act before navigation, given the previous view model untyped.
 */
namespace Foundation.Contracts
{
    public interface INavigationAwareViewModel
    {
        void HandleBeforeNavigate(object previousViewModel);
    }
}
