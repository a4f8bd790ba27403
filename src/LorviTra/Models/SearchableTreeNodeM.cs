/*
 * Generic tree node for a WPF tree with tri-state check boxes and search filtering over items of
 * type T. Child nodes live in OrginalChildren, and Children is the default ICollectionView over
 * that list, used for binding. Checking a node pushes the state down to its descendants and then
 * has the parent recompute, so the change climbs toward the root. ApplyCriteria walks the tree
 * depth-first with a stack of ancestors, setting IsMatch and IsExpanded along the way.
 */
using LorviTra.CustomControls;
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using System.ComponentModel;
using DataAccessLib.Models;
using System.Windows.Data;

namespace LorviTra.Models
{
    public class SearchableTreeNodeM<T> : ViewModelBase
    {
        #region Constructors
        /// <summary>
        /// The parameterless constructor runs first to set the initial flags, then _item is set
        /// directly without a notification. Assigning OrginalChildren through its property builds
        /// the Children view, and with an empty list VerifyCheckState finds no children and leaves
        /// the node unchecked.
        /// </summary>
        public SearchableTreeNodeM(SearchableTreeNodeM<T> parent, T item, string SortExpression) : this()
        {
            _item = item;
            Parent = parent;
            OrginalChildren = new MyList<SearchableTreeNodeM<T>>();
        }

        public SearchableTreeNodeM()
        {
            _Checked = false;
            _isMatch = true;
        }
        #endregion

        #region Properties
        private bool? _Checked;

        MyList<SearchableTreeNodeM<T>> _originalChildren;
        ICollectionView _children;
        bool _isExpanded;
        bool _isMatch;
        T _item;
        SearchableTreeNodeM<T> _parent;

        public MyList<SearchableTreeNodeM<T>> OrginalChildren
        {
            get => _originalChildren;
            set
            {
                _originalChildren = value;
                RaisePropertyChanged(() => OrginalChildren);

                // A null list clears the view. Otherwise WPF's shared default view for that
                // collection is used, so every binding to the same list sees the same view, and
                // the check state is then recomputed from the new children.
                if (value == null)
                    Children = null;
                else
                    Children = CollectionViewSource.GetDefaultView(_originalChildren);

                VerifyCheckState();
            }
        }

        public ICollectionView Children
        {
            get => _children;
            set
            {
                _children = value;
                RaisePropertyChanged(() => Children);

            }
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (value == _isExpanded)
                    return;

                _isExpanded = value;
                // Expanding marks every direct child as matching again, so children hidden by an
                // earlier filter reappear; collapsing leaves them as they are.
                if (_isExpanded && _originalChildren != null)
                    foreach (SearchableTreeNodeM<T> item in _originalChildren)
                        item.IsMatch = true;

                RaisePropertyChanged(() => IsExpanded);
            }
        }

        public bool IsMatch
        {
            get => _isMatch;
            set
            {
                if (value == _isMatch)
                    return;

                _isMatch = value;
                RaisePropertyChanged(() => IsMatch);
            }
        }

        /// <summary>
        /// True for a null or empty child list, and no notification is raised when the children
        /// change.
        /// </summary>
        public bool IsLeaf { get { return _originalChildren?.Any() != true; } }

        public T Item
        {
            get => _item;
            set
            {
                _item = value;
                RaisePropertyChanged(() => Item);
            }
        }

        public SearchableTreeNodeM<T> Parent
        {
            get => _parent;
            set
            {
                _parent = value;
            }
        }

        public bool IsInitiallySelected
        {
            get;
            set;
        }
        #endregion

        #region CheckBox Methodes

        /// <summary>
        /// Gets/sets the state of the associated UI toggle (ex. CheckBox).
        /// The return value is calculated based on the check state of all
        /// child TreeViewItems.  Setting this property to true or false
        /// will set all children to the same check state, and setting it 
        /// to any value will cause the parent to verify its check state.
        /// </summary>
        public bool? IsChecked
        {
            get { return _Checked; }
            set { SetIsChecked(value, true, true); }
        }


        void SetIsChecked(bool? value, bool updateChildren, bool updateParent)
        {
            // Returning on an unchanged value is what ends the mutual recursion between this
            // method and VerifyCheckState.
            if (value == _Checked)
                return;

            _Checked = value;

            // Children get updateParent false so they don't each re-verify this node. A null state
            // is never pushed down.
            if (updateChildren && _Checked.HasValue)
                _originalChildren?.ForEach(c => c.SetIsChecked(_Checked, true, false));

            if (updateParent && Parent != null)
                Parent.VerifyCheckState();

            RaisePropertyChanged(() => IsChecked);
        }

        /// <summary>
        /// Examines the check state of all child SearchableTreeNodeM objects and then 
        /// sets the check state of this SearchableTreeNodeM to true, false, or null.
        /// </summary>
        public void VerifyCheckState()
        {
            bool? state = IsChecked;
            if (_originalChildren != null)
                for (int i = 0; i < _originalChildren.Count; ++i)
                {
                    bool? current = _originalChildren[i].IsChecked;
                    if (i == 0)
                        state = current;
                    else if (state != current)
                    {
                        state = null;
                        break;
                    }
                }
            // updateChildren false keeps the computed value from overwriting the children it came
            // from, and updateParent true moves the change upward. For example, children true and
            // true give true, true and false give null, and with no children the node keeps its
            // own state.
            SetIsChecked(state, false, true);
        }


        #endregion

        /// <summary>
        /// Item must be non-null here, because its ToString is called directly.
        /// </summary>
        public override string ToString()
        {
            return Item.ToString();
        }
        #region SearchFilter
        /// <summary>
        /// On a match, each node on the stack is marked and expanded, nearest ancestor first.
        /// Expanding re-marks all of an ancestor's children, so SetInnerMatches then un-marks the
        /// leaves under it that fail the criteria. Pushing before the child loop and popping after
        /// it keeps the stack equal to the path down to the current node.
        /// </summary>
        public void ApplyCriteria(Func<T, bool> criteria, Stack<SearchableTreeNodeM<T>> ancestors)
        {
            if (IsMatch1(criteria))
            {
                IsMatch = true;
                foreach (SearchableTreeNodeM<T> item in ancestors)
                {
                    item.IsMatch = true;
                    item.IsExpanded = criteria != null;
                    SetInnerMatches(criteria, item);
                }
                IsExpanded = false;
            }
            else
                IsMatch = false;

            ancestors.Push(this);
            if (_originalChildren != null)
                foreach (SearchableTreeNodeM<T> item in _originalChildren)
                    item.ApplyCriteria(criteria, ancestors);

            ancestors.Pop();
        }
        /// <summary>
        /// Only leaves are un-marked. Inner nodes keep their IsMatch, but the walk still descends
        /// through them to reach deeper leaves.
        /// </summary>
        private void SetInnerMatches(Func<T, bool> criteria, SearchableTreeNodeM<T> item)
        {
            if (item._originalChildren != null)
                foreach (SearchableTreeNodeM<T> innerItem in item._originalChildren)
                {
                    if (innerItem.IsLeaf)
                        if (innerItem.IsMatch1(criteria) == false)
                            innerItem.IsMatch = false;
                    SetInnerMatches(criteria, innerItem);
                }
        }

        private bool IsMatch1(Func<T, bool> criteria)
        {
            return criteria(Item);
        }
        #endregion
    }
}
