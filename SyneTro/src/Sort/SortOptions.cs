/*
 * Sort direction, duplicate removal and case choices, filled by the sort dialog.
 */
namespace SyneTro.Sort {
	public class SortOptions {
		public bool IsAsceding { get; set; }
		public bool IsRemoveDuplicates { get; set; }
		public bool IsIgnoreCase { get; set; }
    }
}
