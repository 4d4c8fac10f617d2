/*
 * Numeric range filter with optional bounds. GetRange formats the bounds for display, and IsValid
 * checks that at least one bound exists and that the two are ordered.
 */
namespace Zaldazo.Droid.Core
{
    public class RangeFilterModel : IFilterModel
    {
        public string LowValueKey { get; set; }
        public string HighValueKey { get; set; }
        /// <summary>
        /// The parts are joined with no separators.
        /// </summary>
        public string SearchTitle => $"{this.Title}{this.MinValueTitle}{this.MaxValueTitle}";
        public string MinValueTitle { get; set; } = "Min Value";
        public string MaxValueTitle { get; set; } = "Max Value";
        public string PlaceHolder { get; set; }
        public string MinimumValueTitle { get; set; }
        public string MaximumValueTitle { get; set; }
        public int? MinValue { get; set; }
        public int? MaxValue { get; set; }

        /// <summary>
        /// Example: Min 10 and Max 50 give 10 - 50. Only Min 10 with MinimumValueTitle From gives
        /// From 10. Neither bound gives an empty string.
        /// </summary>
        public string GetRange()
        {
            if (this.MinValue.HasValue && this.MaxValue.HasValue)
            {
                return $"{this.MinValue} - {this.MaxValue}";
            }
            if (this.MinValue.HasValue)
            {
                return $"{this.MinimumValueTitle} {this.MinValue}";
            }
            if (this.MaxValue.HasValue)
            {
                return $"{this.MaximumValueTitle} {this.MaxValue}";
            }
            return string.Empty;
        }

        public bool IsValid()
        {
            if (!this.MinValue.HasValue && !this.MaxValue.HasValue)
            {
                return false;
            }
            // Equal bounds are rejected too: Min 5 with Max 5 is invalid, while Min 5 alone is
            // valid.
            if (this.MinValue.HasValue && this.MaxValue.HasValue && this.MaxValue <= this.MinValue)
            {
                return false;
            }
            return true;
        }
    }
 }
