/*
 * Describes a ministore offer for a shortfall range, parsed from "min-max" text, with one pack to
 * show; it is built from a comma-separated line or a data object, and GetQuantity looks up a
 * pack's quantity by product ID.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CCMinistore{
	public int iInsufficientByMin;
	public int iInsufficientByMax;
	public List<CStorePack> lPacksToShow;
	public string m_sPack2IDs = string.Empty;

	public CCMinistore(string aLine, eStoreType aType){
		// The first field must hold the "min-max" range, and the line needs at least six fields
		// because field 5 is read below.
		string[] lTextSplit = aLine.Split(',');
		string[] lDifference = Globals.Split (lTextSplit[0],'-', false);

		iInsufficientByMin = Globals.ConvertToInt (lDifference[0]);
		iInsufficientByMax = Globals.ConvertToInt (lDifference[1]);
		lPacksToShow = new List<CStorePack>();
		CStorePack lPack;
		lPack = new CStorePack(aType, CMinistoreInfo.GetPackID(aType, lTextSplit));
		lPacksToShow.Add(lPack);
		m_sPack2IDs = lTextSplit[5];
	}

	public CCMinistore(Contextual_CashorCoin_Data cObj, eStoreType aType){

		string[] lDifference = Globals.Split (cObj.diff,'-', false);

		iInsufficientByMin = Globals.ConvertToInt (lDifference[0]);
		iInsufficientByMax = Globals.ConvertToInt (lDifference[1]);
		lPacksToShow = new List<CStorePack>();
		CStorePack lPack;
		lPack = new CStorePack(aType, CMinistoreInfo.GetPackID(aType, cObj));
		lPacksToShow.Add(lPack);
		m_sPack2IDs = cObj.pack2_android_amazon_id;
	}

	public int GetQuantity(string aID){
		for(int i=0; i<lPacksToShow.Count; i++){
			if(Globals.Equals(aID, lPacksToShow[i].sProductID)){
				return lPacksToShow[i].iQuantity;
			}
		}
		// -1 means no shown pack has this product ID.
		return -1;
	}
}
