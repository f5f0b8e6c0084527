/*
 * Holds the string identifiers for nine achievements and one leaderboard as compile-time
 * constants, so other code can refer to each one by a named member instead of repeating the
 * literal text.
 */
using UnityEngine;

public static class Dancerlb
{
    public const string achievement_pouch_full_of_goals = "ACHIEVEMENT_ID_POUCH_FULL_OF_GOALS";

    public const string achievement_golden_moves = "ACHIEVEMENT_ID_GOLDEN_MOVES";

    public const string achievement_alright_alright = "ACHIEVEMENT_ID_ALRIGHT_ALRIGHT";

    public const string achievement_biginners_luck = "ACHIEVEMENT_ID_BIGINNERS_LUCK";

    /// <summary>
    /// The only leaderboard identifier here; every other constant in this class names an
    /// achievement.
    /// </summary>
    public const string leaderboard_temple_dancer_leaderboard = "LEADERBOARD_ID_TEMPLE_DANCER";

    public const string achievement_whatever = "ACHIEVEMENT_ID_WHATEVER";

    public const string achievement_not_so_bad = "ACHIEVEMENT_ID_NOT_SO_BAD";

    public const string achievement_plenty_of_bucks = "ACHIEVEMENT_ID_PLENTY_OF_BUCKS";

    public const string achievement_keep_the_changes = "ACHIEVEMENT_ID_KEEP_THE_CHANGES";

    public const string achievement_natural = "ACHIEVEMENT_ID_NATURAL";
}
