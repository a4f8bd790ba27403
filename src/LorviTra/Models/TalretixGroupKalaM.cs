/*
 * Bindable tree node that knows its parent both by ParentID and by the Parent reference, and holds
 * its children in Childs. Nothing here keeps ParentID, Parent and the parent's Childs in step, so
 * whoever builds the tree must set all three. Most setters raise PropertyChanged on every
 * assignment; Type raises it only on a real change.
 */
using System;
using System.ComponentModel.DataAnnotations;
using GalaSoft.MvvmLight;
using System.Collections.ObjectModel;
using DataAccessLib.Models;

namespace LorviTra.Models
{
    public class TalretixGroupKalaM:ViewModelBase 
    {
        /// <summary>
        /// ID is a plain auto-property and raises no change notification.
        /// </summary>
        public long ID { get; set; }

        string name;
        public string Name
        {
            get { return name; }
            set { name = value; RaisePropertyChanged(() => Name); }
        }

        string code;
        public string Code
        {
            get { return code; }
            set { code = value; RaisePropertyChanged(() => Code); }
        }

        bool isSelected;
        public bool IsSelected
        {
            get
            {
                return isSelected;

            }
            set
            {
                isSelected = value;
                RaisePropertyChanged(()=>IsSelected);
            }
        }

        bool isExpanded;
        public bool IsExpanded
        {
            get { return isExpanded; }
            set { isExpanded = value; RaisePropertyChanged(()=>IsExpanded); }
        }

        string tozihat;
        public string Tozihat            
        {
            get { return tozihat; }
            set { tozihat = value; RaisePropertyChanged(()=>Tozihat); }
        }

        long? parentId;
        public long? ParentID
        {
            get { return parentId; }
            set { parentId = value; RaisePropertyChanged(()=>ParentID); }
        }

        TalretixGroupKalaM parent;
        public TalretixGroupKalaM Parent
        {
            get { return parent; }
            set { parent = value; RaisePropertyChanged(()=>Parent); }                
        }

        TypeGroupKala type;

        public TypeGroupKala Type
        {
            get { 

                return type;

            }
            set { if (type != value) {type = value;RaisePropertyChanged(nameof(Type)); } }
        }

        int orderIndex;

        public int OrderIndex
        {
            get { return orderIndex; }
            set { orderIndex = value; RaisePropertyChanged(()=>OrderIndex); }
        }


        string formulMohasebehNameKala;
        public string FormulMohasebehNameKala
        {
            get { return formulMohasebehNameKala; }
            set { formulMohasebehNameKala = value; RaisePropertyChanged(()=>FormulMohasebehNameKala); }
        }
        
        string tooltip;
        public string Tooltip
        {
            get { return tooltip; }
            set {tooltip = value; RaisePropertyChanged(()=>Tooltip); }
        }


        public TalretixGroupKalaM()
        {
            // Childs starts empty here so children can be added without a null check.
            Childs = new ObservableCollection<TalretixGroupKalaM>();   
        }

        ObservableCollection<TalretixGroupKalaM> childs;
        /// <summary>
        /// Adding or removing children is reported by the collection itself, but replacing the
        /// whole collection through this setter raises no PropertyChanged, so bound views keep the
        /// old one.
        /// </summary>
        public ObservableCollection<TalretixGroupKalaM> Childs
        {
            get { return childs; }
            set { childs = value; }
        }

    }
}
