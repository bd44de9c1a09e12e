/// <summary>
/// Gathers the string keys for 72 achievements and 3 leaderboards in one static class, so code can
/// use a shared constant instead of retyping a literal. Each value is its constant's name in upper
/// case, with the lower-case achievement_ or leaderboard_ prefix turned into ACHIEVEMENT_ID_ or
/// LEADERBOARD_ID_, as in achievement_solo_finisher → ACHIEVEMENT_ID_SOLO_FINISHER. Entries are not
/// sorted or grouped by kind, so the leaderboard keys sit among the achievement keys.
/// </summary>
public static class gameIds{
  /// <summary>
  /// Because these are const, each value is copied into every assembly that reads it at compile
  /// time, so a changed string is seen there only after those assemblies are rebuilt.
  /// </summary>
  public const string achievement_solo_finisher = "ACHIEVEMENT_ID_SOLO_FINISHER";
 public const string achievement_prime_fighter = "ACHIEVEMENT_ID_PRIME_FIGHTER";
 public const string achievement_rising_star = "ACHIEVEMENT_ID_RISING_STAR";
 public const string achievement_count_to_ten = "ACHIEVEMENT_ID_COUNT_TO_TEN";
 public const string achievement_veteran = "ACHIEVEMENT_ID_VETERAN";
 public const string achievement_ace_fighter = "ACHIEVEMENT_ID_ACE_FIGHTER";
 public const string achievement_king_of_the_champions = "ACHIEVEMENT_ID_KING_OF_THE_CHAMPIONS";
 public const string achievement_the_emperor = "ACHIEVEMENT_ID_THE_EMPEROR";
 public const string achievement_amateur = "ACHIEVEMENT_ID_AMATEUR";
 public const string achievement_real_steel_champion = "ACHIEVEMENT_ID_REAL_STEEL_CHAMPION";
 public const string achievement_serious_contender = "ACHIEVEMENT_ID_SERIOUS_CONTENDER";
 /// <summary>
 /// Digits may lead the suffix because the identifier as a whole still starts with achievement_,
 /// which C# accepts.
 /// </summary>
 public const string achievement_100_days_later = "ACHIEVEMENT_ID_100_DAYS_LATER";
 public const string achievement_silver_drago = "ACHIEVEMENT_ID_SILVER_DRAGO";
 public const string achievement_triple_double = "ACHIEVEMENT_ID_TRIPLE_DOUBLE";
 public const string achievement_any_questions = "ACHIEVEMENT_ID_ANY_QUESTIONS";
 public const string achievement_purist = "ACHIEVEMENT_ID_PURIST";
 public const string achievement_i_of_the_tiger = "ACHIEVEMENT_ID_I_OF_THE_TIGER";
 public const string achievement_golden_drago = "ACHIEVEMENT_ID_GOLDEN_DRAGO";
 public const string achievement_game_on = "ACHIEVEMENT_ID_GAME_ON";
 public const string achievement_steel_samurai = "ACHIEVEMENT_ID_STEEL_SAMURAI";
 public const string achievement_the_contender = "ACHIEVEMENT_ID_THE_CONTENDER";
 /// <summary>
 /// First of the three leaderboard keys; their LEADERBOARD_ID_ prefix is the only thing in the
 /// value that tells them apart from the ACHIEVEMENT_ID_ keys.
 /// </summary>
 public const string leaderboard_overall_fights_played = "LEADERBOARD_ID_OVERALL_FIGHTS_PLAYED";
 public const string achievement_fire_drago = "ACHIEVEMENT_ID_FIRE_DRAGO";
 /// <summary>
 /// Second leaderboard key, placed between achievement entries like the other two.
 /// </summary>
 public const string leaderboard_prize_money_earned = "LEADERBOARD_ID_PRIZE_MONEY_EARNED";
 public const string achievement_weld_done = "ACHIEVEMENT_ID_WELD_DONE";
 public const string achievement_the_charm = "ACHIEVEMENT_ID_THE_CHARM";
 public const string achievement_peoples_champion = "ACHIEVEMENT_ID_PEOPLES_CHAMPION";
 public const string achievement_bronze_age = "ACHIEVEMENT_ID_BRONZE_AGE";
 public const string achievement_well_built = "ACHIEVEMENT_ID_WELL_BUILT";
 /// <summary>
 /// The one key whose suffix is only a number; the same name-to-value rule still holds, giving 55 →
 /// ACHIEVEMENT_ID_55.
 /// </summary>
 public const string achievement_55 = "ACHIEVEMENT_ID_55";
 public const string achievement_pro = "ACHIEVEMENT_ID_PRO";
 public const string achievement_back_for_seconds = "ACHIEVEMENT_ID_BACK_FOR_SECONDS";
 public const string achievement_rookie = "ACHIEVEMENT_ID_ROOKIE";
 /// <summary>
 /// Ordinary string equality is ordinal and case-sensitive, so a value compared with these keys
 /// must match this exact upper-case spelling.
 /// </summary>
 public const string achievement_first_step = "ACHIEVEMENT_ID_FIRST_STEP";
 public const string achievement_boost_strapped = "ACHIEVEMENT_ID_BOOST_STRAPPED";
 public const string achievement_special_treatment = "ACHIEVEMENT_ID_SPECIAL_TREATMENT";
 public const string achievement_brutal = "ACHIEVEMENT_ID_BRUTAL";
 public const string achievement_thirst_for_knowledge = "ACHIEVEMENT_ID_THIRST_FOR_KNOWLEDGE";
 public const string achievement_nothing_can_hold_you_down = "ACHIEVEMENT_ID_NOTHING_CAN_HOLD_YOU_DOWN";
 public const string achievement_first_blood = "ACHIEVEMENT_ID_FIRST_BLOOD";
 public const string achievement_banker = "ACHIEVEMENT_ID_BANKER";
 /// <summary>
 /// Third and last leaderboard key; every other constant in this class is an achievement key.
 /// </summary>
 public const string leaderboard_overall_currency_spent = "LEADERBOARD_ID_OVERALL_CURRENCY_SPENT";
 public const string achievement_the_prizefighter = "ACHIEVEMENT_ID_THE_PRIZEFIGHTER";
 public const string achievement_the_invincible_team = "ACHIEVEMENT_ID_THE_INVINCIBLE_TEAM";
 public const string achievement_rookie_fighter = "ACHIEVEMENT_ID_ROOKIE_FIGHTER";
 public const string achievement_energetic = "ACHIEVEMENT_ID_ENERGETIC";
 public const string achievement_flaunt = "ACHIEVEMENT_ID_FLAUNT";
 public const string achievement_grandstand = "ACHIEVEMENT_ID_GRANDSTAND";
 public const string achievement_bronze_drago = "ACHIEVEMENT_ID_BRONZE_DRAGO";
 public const string achievement_added_advantage = "ACHIEVEMENT_ID_ADDED_ADVANTAGE";
 public const string achievement_the_challenger = "ACHIEVEMENT_ID_THE_CHALLENGER";
 public const string achievement_brute_fighter = "ACHIEVEMENT_ID_BRUTE_FIGHTER";
 public const string achievement_cool_and_collected = "ACHIEVEMENT_ID_COOL_AND_COLLECTED";
 public const string achievement_surplus_advantage = "ACHIEVEMENT_ID_SURPLUS_ADVANTAGE";
 public const string achievement_the_underdog = "ACHIEVEMENT_ID_THE_UNDERDOG";
 public const string achievement_dream_team = "ACHIEVEMENT_ID_DREAM_TEAM";
 public const string achievement_goldblooded_killer = "ACHIEVEMENT_ID_GOLDBLOODED_KILLER";
 public const string achievement_transform_master = "ACHIEVEMENT_ID_TRANSFORM_MASTER";
 public const string achievement_juggernaut = "ACHIEVEMENT_ID_JUGGERNAUT";
 public const string achievement_hat_trick = "ACHIEVEMENT_ID_HAT_TRICK";
 public const string achievement_gloat = "ACHIEVEMENT_ID_GLOAT";
 public const string achievement_bronze_medal = "ACHIEVEMENT_ID_BRONZE_MEDAL";
 public const string achievement_expert_fighter = "ACHIEVEMENT_ID_EXPERT_FIGHTER";
 public const string achievement_big_spender = "ACHIEVEMENT_ID_BIG_SPENDER";
 public const string achievement_league_of_champions = "ACHIEVEMENT_ID_LEAGUE_OF_CHAMPIONS";
 public const string achievement_platinum_drago = "ACHIEVEMENT_ID_PLATINUM_DRAGO";
 public const string achievement_a_perfect_ten = "ACHIEVEMENT_ID_A_PERFECT_TEN";
 public const string achievement_something_extra = "ACHIEVEMENT_ID_SOMETHING_EXTRA";
 public const string achievement_once_upon_a_time = "ACHIEVEMENT_ID_ONCE_UPON_A_TIME";
 public const string achievement_tycoon = "ACHIEVEMENT_ID_TYCOON";
 public const string achievement_time_well_spent = "ACHIEVEMENT_ID_TIME_WELL_SPENT";
 public const string achievement_showcase = "ACHIEVEMENT_ID_SHOWCASE";
 public const string achievement_harder_faster_stronger = "ACHIEVEMENT_ID_HARDER_FASTER_STRONGER";
 public const string achievement_family_guy = "ACHIEVEMENT_ID_FAMILY_GUY";
 /// <summary>
 /// Last entry; a new key should follow the same name-to-value pattern, and since the values are
 /// plain strings, nothing here stops two constants from holding the same value.
 /// </summary>
 public const string achievement_deadly = "ACHIEVEMENT_ID_DEADLY";
}
