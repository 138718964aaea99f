namespace CourseMakerLib {
    /// <summary>
	/// The type of course section icons used in the course application
	/// </summary>
	public enum SectionIconType : int {
		/// <summary>
		/// Values step by 2 because BuildTreeNode uses value + 1 as the selected image.
		/// </summary>
		Folder =0,
		Book = 2,
		Custom1 = 4,
		Custom2 =  6,
		Custom3 = 8,
		Custom4 =  10,
	};
}
