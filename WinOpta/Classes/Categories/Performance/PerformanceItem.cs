using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.Performance
{
    /// <summary>
    /// Base class of all items of the performance category.
    /// </summary>
    public abstract class PerformanceItem : WinOptaCategoryItem
    {
        /// <summary>
        /// Common contract for performance items: read the state, test it against the
        /// recommendation, change it, and take over a recommendation.
        /// </summary>
        public abstract string Name { get; set; }

        public abstract string Description { get; set; }

        public abstract bool IsActivated();

        public abstract bool IsOptimized();

        /// <summary>
        /// The meaning of value depends on the subclass: an index into Entries for complex items;
        /// mask items ignore it and toggle.
        /// </summary>
        public abstract void Change(int value);

        public abstract void SetRecommendation(PerformanceItem item);
    }// class
}
