namespace SecureData
{
	/// <summary>
	/// The player's data: balance, robot and held buff, kept in CustomPlayerPref so it survives a restart.
	/// </summary>
	public class UserData
	{
		private static UserData m_objInstance = null;
		private Balance m_objBalance = new Balance();

		public static UserData Instance
		{
			get
			{
				if (m_objInstance == null)
				{
					m_objInstance = new UserData();
				}
				return m_objInstance;
			}
		}

		public Balance Balance
		{
			get { return m_objBalance; }
		}

		/// <summary>
		/// A new player fights with axelrod.
		/// </summary>
		public string PlayerRobotName
		{
			get { return CustomPlayerPref.GetString("Key_Player_Robot_Name", "axelrod"); }
			set { CustomPlayerPref.SetString("Key_Player_Robot_Name", value); }
		}

		public PlayerRobotInfo SelectedRobot
		{
			get { return new PlayerRobotInfo(PlayerRobotName); }
		}

		public eTappableBuff CurrentTappableBuff
		{
			get { return (eTappableBuff)CustomPlayerPref.GetInt("Key_Current_Tappable_Buff", (int)eTappableBuff.INVALID); }
			set { CustomPlayerPref.SetInt("Key_Current_Tappable_Buff", (int)value); }
		}
	}

	/// <summary>
	/// The player's cash and coins. A new player starts with the starting cash and no coins.
	/// </summary>
	public class Balance
	{
		public const float STARTING_CASH = 1000f;

		public float Cash
		{
			get { return CustomPlayerPref.GetFloat("Key_Balance_Cash", STARTING_CASH); }
			private set { CustomPlayerPref.SetFloat("Key_Balance_Cash", value); }
		}

		public float Coins
		{
			get { return CustomPlayerPref.GetFloat("Key_Balance_Coins", 0f); }
			private set { CustomPlayerPref.SetFloat("Key_Balance_Coins", value); }
		}

		public void AddCoins(float fCoins)
		{
			Coins = Coins + fCoins;
		}

		public void SubtractCash(float fCash)
		{
			Cash = Cash - fCash;
		}

		public void SubtractCoins(float fCoins)
		{
			Coins = Coins - fCoins;
		}
	}
}
