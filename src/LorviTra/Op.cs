namespace LorviTra
{
    /// <summary>
    /// Members take implicit values from 0 in declared order, so inserting or reordering them
    /// changes any number that has been stored.
    /// </summary>
    public enum Op
    {
        /// <summary>
        /// equals
        /// </summary>
        Equals,

        /// <summary>
        /// not equals
        /// </summary>
        NotEquals,

        /// <summary>
        /// starts with
        /// </summary>
        StartsWith,

        /// <summary>
        /// not starts with
        /// </summary>
        NotStartsWith,

        /// <summary>
        /// greater than
        /// </summary>
        GreaterThan,

        /// <summary>
        /// less than
        /// </summary>
        LessThan,

        /// <summary>
        /// greater than or equal
        /// </summary>
        GreaterThanOrEqual,

        /// <summary>
        /// less than or equal
        /// </summary>
        LessThanOrEqual,

        /// <summary>
        /// contains
        /// </summary>
        Contains,

        /// <summary>
        /// not contains
        /// </summary>
        NotContains,

        /// <summary>
        /// ends with
        /// </summary>
        EndsWith,

        /// <summary>
        /// not ends with
        /// </summary>
        NotEndsWith,

        /// <summary>
        /// is null
        /// </summary>
        IsNull,

        /// <summary>
        /// is not null
        /// </summary>
        NotNull
    }
}
