/*
 * Gives view models ObservableObject change notification and an IsBusy flag.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace ValviLor.ViewModel;

public abstract class BaseViewModel : ObservableObject
{
    public bool IsBusy { get; set; }
}
