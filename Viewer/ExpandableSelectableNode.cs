/*
 * Keeps expand and select flags for a tree item, both false at start, and raises PropertyChanged
 * with the property's name after each set, even when the value is unchanged.
 */
using System.ComponentModel;

class ExpandableSelectableNode : INotifyPropertyChanged
{
    private bool is_expanded;
    private bool is_selected;

    public ExpandableSelectableNode()
    {
        is_expanded = false;
        is_selected = false;
    }

    public virtual event PropertyChangedEventHandler PropertyChanged;

    protected virtual void RaisePropertyChanged(string property_name)
    {
        // Reading the event into a local first means a handler removed right after the null check
        // is not invoked as null.
        PropertyChangedEventHandler handler = PropertyChanged;
        if (handler != null)
        {
            handler(this, new PropertyChangedEventArgs(property_name));
        }
    }

    public bool IsExpanded
    {
        get
        {
            return is_expanded;
        }
        set
        {
            is_expanded = value;
            RaisePropertyChanged("IsExpanded");
        }
    }

    public bool IsSelected
    {
        get
        {
            return is_selected;
        }
        set
        {
            is_selected = value;
            RaisePropertyChanged("IsSelected");
        }
    }
}
