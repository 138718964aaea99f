/*
 * Content workflow stages: blank courses start at TextRequired, and V1 imports become Completed.
 */
namespace CourseMakerLib {
    public enum SectionStatus : int { 
		TextRequired=0,
		ProofingRequired=1,
		MatrixUpdateRequired=2,
		AuthorUpateRequired=3,
		Completed=4
	};
}
