/*
 * Defines three mapped entity classes for configurable properties. HesabPropertyItemM describes
 * one property: its Name, ValueType, Length, defaults and ordering. HesabListPropertyItemM rows
 * are the list entries owned by one such property, and HesabSpacialPropertyM stores the value one
 * HesabM record holds for one property. The classes reference each other through Guid foreign
 * keys, except HesabSpacialPropertyM's link to HesabM, which uses a long key. All three derive
 * from BaseM, route most setters through its RaisePropertyChanged, and give themselves a new Guid
 * ID on construction.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    /// <summary>
    /// Each instance maps to one row of the table named here. The ColumnAttribute strings below are
    /// the stored column names, so renaming a C# property leaves the schema alone, but editing one
    /// of those strings changes it.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.TableAttribute("hxasdfkjsfgjdsgkj")]
    public class HesabListPropertyItemM : BaseM
    {
        /// <summary>
        /// A fresh Guid is assigned up front, so a new entry has a key before it is saved. Any
        /// later assignment to ID, such as loading a stored row, replaces it.
        /// </summary>
        public HesabListPropertyItemM()
        {
            ID = System.Guid.NewGuid();
        }


        /// <summary>
        /// Plain auto-property that raises no notification. It is the key that
        /// HesabSpacialPropertyM.ListValueID and HesabPropertyItemM.DefaultListValueID refer to.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl1")]
        public System.Guid ID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl2")]
        public string Value
        {
            get
            {
                return value_private;
            }
            set
            {
                // The string != operator compares contents, so assigning an equal string, or null
                // over null, returns without calling RaisePropertyChanged; only a real change gets
                // past this check.
                if (value_private != value)
                {
                    this.value_private = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        private string value_private;


        /// <summary>
        /// Non-nullable Guid, so every list entry must belong to one HesabPropertyItemM.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl3")]
        public System.Guid HesabPropertyItemID { get; set; }

        /// <summary>
        /// The attribute pairs this reference with HesabPropertyItemID. Setting the object here
        /// does not copy the parent's ID into that field, so the two are kept in agreement outside
        /// this setter.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("HesabPropertyItemID")]
        public HesabPropertyItemM HesabPropertyItem
        {
            get
            {
                return HesabPropertyItem_private;
            }
            set
            {
                // Reassigning the instance already held does nothing, even if that object's own
                // fields have changed since.
                if (HesabPropertyItem_private != value)
                {
                    this.HesabPropertyItem_private = value;
                    this.RaisePropertyChanged("HesabPropertyItem");
                }
            }
        }
        private HesabPropertyItemM HesabPropertyItem_private;



        /// <summary>
        /// Sort position of this entry within its property's list. The class accepts any int here,
        /// including duplicates, zero and negatives.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl4")]
        public int OrderIndex
        {
            get
            {
                return OrderIndex_private;
            }
            set
            {
                if (OrderIndex_private != value)
                {
                    this.OrderIndex_private = value;
                    this.RaisePropertyChanged("OrderIndex");
                }
            }
        }
        private int OrderIndex_private;


        /// <summary>
        /// Collection of HesabSpacialPropertyM rows that use this entry. It has no ColumnAttribute,
        /// and the constructor does not create it, so it stays null until assigned or loaded.
        /// </summary>
        public ObservableCollection<HesabSpacialPropertyM> HesabSpacialPropertyValues
        {
            get
            {
                return HesabSpacialPropertyValues_private;
            }
            set
            {
                // ObservableCollection does not overload equality, so this compares references.
                // Adding or removing elements never passes through this setter and is reported
                // only by the collection's own CollectionChanged event.
                if (HesabSpacialPropertyValues_private != value)
                {
                    this.HesabSpacialPropertyValues_private = value;
                    this.RaisePropertyChanged("HesabSpacialPropertyValues");
                }
            }
        }
        private ObservableCollection<HesabSpacialPropertyM> HesabSpacialPropertyValues_private;
    }


    /// <summary>
    /// One property definition. Its stored columns are ID, Name, ValueType, Length, DefaultValue,
    /// DefaultListValueID, ExtraString and OrderIndex, while Items and HesabSpacialProperties hold
    /// related rows.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.TableAttribute("hxasdfkjsfgjsdkgj")]
    public class HesabPropertyItemM : BaseM
    {
        /// <summary>
        /// Unlike HesabSpacialProperties, Items starts as an empty collection, so a new definition
        /// can take list entries at once without a null check.
        /// </summary>
        public HesabPropertyItemM()
        {
            Items = new ObservableCollection<HesabListPropertyItemM>();
            ID = System.Guid.NewGuid();
        }

        /// <summary>
        /// Browsable(false) hides the key from property-grid style editors. The Browsable(true) and
        /// DisplayName attributes below choose and caption the members such an editor does show.
        /// </summary>
        [Browsable(false)]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl1")]
        public System.Guid ID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl2")]
        [Browsable(true)]
        [DisplayName("عنوان ویژگی")]
        public string Name
        {
            get
            {
                return Name_private;
            }
            set
            {
                if (Name_private != value)
                {
                    this.Name_private = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        private string Name_private;


        /// <summary>
        /// ValueType is hidden from the editor. Nothing in this class ties Length, DefaultValue or
        /// DefaultListValue to it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl3")]
        [Browsable(false)]
        public PropertyTypeEnum ValueType
        {
            get
            {
                return ValueType_private;
            }
            set
            {
                if (ValueType_private != value)
                {
                    this.ValueType_private = value;
                    this.RaisePropertyChanged("ValueType");
                }
            }
        }
        private PropertyTypeEnum ValueType_private;


        /// <summary>
        /// The Description attribute supplies the help text an editor shows for this field. The int
        /// itself is stored as given, with zero and negatives accepted.
        /// </summary>
        [DisplayName("طول/دقت اعشار")]
        [Browsable(true)]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl4")]
        [Description("تعیین کنندۀ دقت اعشار برای نوع عددی و طول رشته برای نوع متنی")]
        public int Length
        {
            get
            {
                return Length_private;
            }
            set
            {
                if (Length_private != value)
                {
                    this.Length_private = value;
                    this.RaisePropertyChanged("Length");
                }
            }
        }
        private int Length_private;


        /// <summary>
        /// Not a column: these are the HesabListPropertyItemM entries of this definition, matched
        /// through their HesabPropertyItemID. Replacing the whole collection notifies, but edits
        /// inside it do not pass through this setter.
        /// </summary>
        [Browsable(true)]
        [DisplayName("مقادیر مجاز")]
        public ObservableCollection<HesabListPropertyItemM> Items
        {
            get
            {
                return Items_private;
            }
            set
            {
                if (Items_private != value)
                {
                    this.Items_private = value;
                    this.RaisePropertyChanged("Items");
                }
            }
        }
        private ObservableCollection<HesabListPropertyItemM> Items_private;


        /// <summary>
        /// Free-text default stored in its own column next to DefaultListValueID. Both can be set
        /// at once, since changing one never clears the other.
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl5")]
        [DisplayName("مقدار پیش فرض")]
        public string DefaultValue
        {
            get
            {
                return DefaultValue_private;
            }
            set
            {
                if (DefaultValue_private != value)
                {
                    this.DefaultValue_private = value;
                    this.RaisePropertyChanged("DefaultValue");
                }
            }
        }
        private string DefaultValue_private;

        /// <summary>
        /// Nullable key: a definition may have no list default, and then DefaultListValue has
        /// nothing to point at.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl6")]
        [Browsable(false)]
        public Nullable<System.Guid> DefaultListValueID { get; set; }

        /// <summary>
        /// Shares its DisplayName with DefaultValue, so an editor shows two fields with the same
        /// caption. Nothing here checks that the chosen entry is one of this definition's Items.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("DefaultListValueID")]
        [DisplayName("مقدار پیش فرض")]
        [Browsable(true)]
        public HesabListPropertyItemM DefaultListValue
        {
            get
            {
                return DefaultListValue_private;
            }
            set
            {
                if (DefaultListValue_private != value)
                {
                    this.DefaultListValue_private = value;
                    this.RaisePropertyChanged("DefaultListValue");
                }
            }
        }
        private HesabListPropertyItemM DefaultListValue_private;






        /// <summary>
        /// Unlike the guarded setters, this one notifies on every assignment, even when the value
        /// is unchanged. The lambda overload takes the property name from the expression rather
        /// than from a string literal.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl7")]
        public string ExtraString
        {
            get
            {
                return ExtraString_private;
            }
            set
            {
                this.ExtraString_private = value;
                this.RaisePropertyChanged(() => ExtraString);
            }
        }
        private string ExtraString_private;





        /// <summary>
        /// Sort position among definitions. Like the list entry's OrderIndex, it accepts any int.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl8")]
        public int OrderIndex
        {
            get
            {
                return OrderIndex_private;
            }
            set
            {
                if (OrderIndex_private != value)
                {
                    this.OrderIndex_private = value;
                    this.RaisePropertyChanged("OrderIndex");
                }
            }
        }
        private int OrderIndex_private;


        /// <summary>
        /// Hidden from the editor, and the only virtual member in this class, which lets a
        /// runtime-generated subclass override it. The setter stores the collection without a
        /// notification, and the value starts null because the constructor does not create it.
        /// </summary>
        [Browsable(false)]
        public virtual ObservableCollection<HesabSpacialPropertyM> HesabSpacialProperties
        {
            get
            {
                return HesabSpacialProperties_private;
            }
            set
            {
                this.HesabSpacialProperties_private = value;
            }
        }
        private ObservableCollection<HesabSpacialPropertyM> HesabSpacialProperties_private;


    }

    /// <summary>
    /// Holds one HesabM record's value for one HesabPropertyItemM. The value can be text in Value,
    /// a list entry through ListValueID, or both, because the class enforces neither choice.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.TableAttribute("hxasdfkjsfgjskdgj")]
    public class HesabSpacialPropertyM : BaseM
    {
        public HesabSpacialPropertyM()
        {
            ID = System.Guid.NewGuid();
        }

        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl1")]
        public System.Guid ID { get; set; }




        /// <summary>
        /// Unguarded: every assignment, even of the same number, raises a notification through the
        /// expression overload.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("jdgfhsj")]
        public int OrderIndex
        {
            get
            {
                return OrderIndex_private;
            }
            set
            {
                this.OrderIndex_private = value;
                this.RaisePropertyChanged(() => OrderIndex);
            }
        }
        private int OrderIndex_private;




        /// <summary>
        /// A long key, unlike the Guid keys used for the property links. It is non-nullable, so
        /// each value row belongs to one HesabM.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl2")]
        public long HesabID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("HesabID")]
        public HesabM Hesab
        {
            get
            {
                return Hesab_private;
            }
            set
            {
                if (Hesab_private != value)
                {
                    this.Hesab_private = value;
                    this.RaisePropertyChanged("Hesab");
                }
            }
        }
        private HesabM Hesab_private;


        /// <summary>
        /// Required Guid link to the definition. Together with HesabID it says which property of
        /// which record this row fills, though no uniqueness over that pair is declared here.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl3")]
        public System.Guid HesabPropertyItemID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("HesabPropertyItemID")]
        public HesabPropertyItemM HesabPropertyItem
        {
            get
            {
                return HesabPropertyItem_private;
            }
            set
            {
                if (HesabPropertyItem_private != value)
                {
                    this.HesabPropertyItem_private = value;
                    this.RaisePropertyChanged("HesabPropertyItem");
                }
            }
        }
        private HesabPropertyItemM HesabPropertyItem_private;

        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl4")]
        public string Value
        {
            get
            {
                return value_private;
            }
            set
            {
                if (value_private != value)
                {
                    this.value_private = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        private string value_private;




        /// <summary>
        /// Nullable, so a text-only value leaves it empty. When it is set, the class does not check
        /// that the entry belongs to HesabPropertyItem's Items.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("cl5")]
        public Nullable<System.Guid> ListValueID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("ListValueID")]
        public HesabListPropertyItemM ListValue
        {
            get
            {
                return ListValue_private;
            }
            set
            {
                if (ListValue_private != value)
                {
                    this.ListValue_private = value;
                    this.RaisePropertyChanged("ListValue");
                }
            }
        }
        private HesabListPropertyItemM ListValue_private;




    }
}
