/*
 * Section page layouts, saved and loaded by member name, so renaming a member breaks existing
 * course files.
 */
namespace CourseMakerLib {
    public enum SectionType : int { 
		InvalidPage=0,
		SinglePage=1,
		EqualSplit=2,
		LRSplitWAudioLeft=3,
		TBSplitWAudioBottom=4,
		LRSplitWThinLeft=5,
		LRSplitWAudioLeftAndNoToolbar=6,
		RBSplitWAudioBottomAndNoToolbar=7,
		LargeTopSplit=8,
		TopBottomWLargeTopAndNoToolbar=9,
		EvenWithChapterWideSometimes=10,
	};
}
