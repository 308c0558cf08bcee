/*
 * Maps a part type to a small integer position within its group of related shapes, and checks
 * whether a directory named by a native argument exists. The numbering starts again at 0 for each
 * group, so equal results can come from different types, and the caller must already know which
 * group a value belongs to. Any type not listed falls through to its own underlying enum number.
 */
using System.IO;
using PartTypeValue = draol.Instructions.PartType.Value;

internal partial class Module1
{
	// Support Function
	internal static int GetPartTypeIndex(PartTypeValue type)
	{
		// Each case returns at once, so the order of cases only groups them for reading and does
		// not change any result.
		switch (type)
		{
			// First group, numbered 0 to 25 in a row; for example document_paper gives 0 and
			// rectangle_reference_filled gives 25.
			case PartTypeValue.document_paper:
				return 0;
			case PartTypeValue.database:
				return 1;
			case PartTypeValue.database_filled:
				return 2;
			case PartTypeValue.preparation:
				return 3;
			case PartTypeValue.predefined_process:
				return 4;
			case PartTypeValue.user1:
				return 5;
			case PartTypeValue.user2:
				return 6;
			case PartTypeValue.user3:
				return 7;
			case PartTypeValue.user4:
				return 8;
			case PartTypeValue.User5_filled:
				return 9;
			case PartTypeValue.card:
				return 10;
			case PartTypeValue.flag:
				return 11;
			case PartTypeValue.spot_flag:
				return 12;
			case PartTypeValue.spot_flag_filled:
				return 13;
			case PartTypeValue.display:
				return 14;
			case PartTypeValue.display_filled:
				return 15;
			case PartTypeValue.trapezoid1:
				return 16;
			case PartTypeValue.trapezoid2:
				return 17;
			case PartTypeValue.trapezoid3:
				return 18;
			case PartTypeValue.trapezoid4:
				return 19;
			case PartTypeValue.trapezoid5:
				return 20;
			case PartTypeValue.trapezoid6:
				return 21;
			case PartTypeValue.document1:
				return 22;
			case PartTypeValue.document2:
				return 23;
			case PartTypeValue.rectangle_reference:
				return 24;
			case PartTypeValue.rectangle_reference_filled:
				return 25;

			// The numbering restarts here, so check_decision gives 0, the same as document_paper
			// above.
			case PartTypeValue.check_decision:
				return 0;
			case PartTypeValue.check_decision_filled:
				return 1;
			case PartTypeValue.text_decision:
				return 2;

			// Another restart: Polyline_4_points gives 1, which is also the result for database.
			case PartTypeValue.polar_curve:
				return 0;
			case PartTypeValue.Polyline_4_points:
				return 1;
			case PartTypeValue.Polyline_4_points_multicolor:
				return 2;
			case PartTypeValue.Polyline_4_points_multicolor2:
				return 3;
			case PartTypeValue.Line_shapes4:
				return 4;

			// Three shapes numbered 0 to 2, once more starting from 0.
			case PartTypeValue.trapizoid7:
				return 0;
			case PartTypeValue.pentagon1:
				return 1;
			case PartTypeValue.trapizoid8:
				return 2;

			// This group's values come from cases spread further down too: Unknown gives 0,
			// curve_multicolor2 to curve_multicolor5 give 1 to 4, line_shapes_4_dir1 gives 5, and
			// curve_multicolor6 continues at 6 up to Polyline_4_points_multicolor5 at 24.
			case PartTypeValue.curve_multicolor2:
				return 1;
			case PartTypeValue.curve_multicolor3:
				return 2;
			case PartTypeValue.curve_multicolor4:
				return 3;
			case PartTypeValue.curve_multicolor5:
				return 4;
			case PartTypeValue.curve_multicolor6:
				return 6;
			case PartTypeValue.Polyline_4_points_multicolor3:
				return 7;
			case PartTypeValue.Polyline_4_points_multicolor4:
				return 8;
			case PartTypeValue.decision2:
				return 9;
			case PartTypeValue.triangle4:
				return 10;
			case PartTypeValue.triangle5:
				return 11;
			case PartTypeValue.predefined_process4:
				return 12;
			case PartTypeValue.trapizoid9:
				return 13;
			case PartTypeValue.pentagon2:
				return 14;
			case PartTypeValue.trapizoid10:
				return 15;
			case PartTypeValue.internal_process13:
				return 16;
			case PartTypeValue.internal_process14:
				return 17;
			case PartTypeValue.loopstart2:
				return 18;
			case PartTypeValue.loopend2:
				return 19;
			case PartTypeValue.connector2:
				return 20;
			// Unknown is given an explicit 0 here rather than falling through to its underlying
			// enum number.
			case PartTypeValue.Unknown:
				return 0;
			case PartTypeValue.Polyline4_1:
				return 21;
			case PartTypeValue.curve_multicolor7:
				return 22;
			case PartTypeValue.Polyline_4points2:
				return 23;
			case PartTypeValue.Polyline_4_points_multicolor5:
				return 24;
			case PartTypeValue.line_shapes_4_dir1:
				return 5;

			// These cases are not in numeric order; user33, user34, user39 and user40 fill 1, 2, 7
			// and 8 at the end of the run. Indexes 13 and 14 are not produced by this run.
			case PartTypeValue.user32:
				return 0;
			case PartTypeValue.user35:
				return 3;
			case PartTypeValue.user36:
				return 4;
			case PartTypeValue.user37:
				return 5;
			case PartTypeValue.user38:
				return 6;
			case PartTypeValue.user42:
				return 9;
			case PartTypeValue.user43:
				return 10;
			case PartTypeValue.user44:
				return 11;
			case PartTypeValue.user45:
				return 12;
			case PartTypeValue.user49:
				return 15;
			case PartTypeValue.user50:
				return 16;
			case PartTypeValue.user51:
				return 17;
			case PartTypeValue.user52:
				return 18;
			case PartTypeValue.user53:
				return 19;
			case PartTypeValue.user54:
				return 20;
			case PartTypeValue.user55:
				return 21;
			case PartTypeValue.user33:
				return 1;
			case PartTypeValue.user34:
				return 2;
			case PartTypeValue.user39:
				return 7;
			case PartTypeValue.user40:
				return 8;

			// user56 to user60 give 0 to 4, and user52_1 to user54_1 go on from 6; no case in this
			// run returns 5.
			case PartTypeValue.user56:
				return 0;
			case PartTypeValue.user57:
				return 1;
			case PartTypeValue.user58:
				return 2;
			case PartTypeValue.user59:
				return 3;
			case PartTypeValue.user60:
				return 4;
			case PartTypeValue.user52_1:
				return 6;
			case PartTypeValue.user53_1:
				return 7;
			case PartTypeValue.user54_1:
				return 8;

			// Nine types numbered 0 to 8 in enum-name order.
			case PartTypeValue.user61:
				return 0;
			case PartTypeValue.user62:
				return 1;
			case PartTypeValue.user63:
				return 2;
			case PartTypeValue.user64:
				return 3;
			case PartTypeValue.user65:
				return 4;
			case PartTypeValue.user66:
				return 5;
			case PartTypeValue.user67:
				return 6;
			case PartTypeValue.user68:
				return 7;
			case PartTypeValue.user69:
				return 8;

			// A single type that maps on its own to 5.
			case PartTypeValue.predefined_process7_2:
				return 5;

			case PartTypeValue.user89:
				return 14;
			case PartTypeValue.user91_1:
				return 13;
		}

		// Fallback for every value without a case: the result is the enum's own integer, which can
		// fall outside the small ranges used above.
		return (int)type;
	}

	internal static unsafe bool DirectoryExists(std.ArgBase* path)
	{
		// Directory.Exists returns false instead of throwing when the path is empty, invalid or
		// cannot be read, so this method returns false in those cases too.
		return Directory.Exists(new string(pcp(path)));
	}
}
