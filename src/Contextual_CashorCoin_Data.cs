/// <summary>
/// One contextual cash or coin offer: the shortfall range it covers ("min-max") and its second pack.
/// </summary>
[System.Serializable]
public class Contextual_CashorCoin_Data
{
	public string diff;
	public string pack2_android_amazon_id;
}
