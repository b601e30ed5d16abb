/*
 * Every frame, enables or locks one area-select button by comparing its AreaNum with the
 * unlocked-area counter stored in PlayerPrefs. The Dificultad preference (1, 2 or 3) chooses which
 * counter is read. For any other value the button keeps its previous state.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Blk_Area : MonoBehaviour {

	public int AreaNum;
	public int BlkNum;
	
	public UnityEngine.UI.Button MyButton;
	
	public UnityEngine.Sprite MySpriteWeno;
	public UnityEngine.Sprite MySpriteDenegado;
	
	
	public virtual void Update () {
		if (UnityEngine.PlayerPrefs.GetInt("Dificultad") == 1) {
			BlkNum = UnityEngine.PlayerPrefs.GetInt("Block_area");
			// An area is open when the counter is at least its number: with Block_area at 3, areas
			// 1 to 3 get MySpriteWeno and area 4 gets MySpriteDenegado.
			if (BlkNum >= AreaNum) {
				MyButton.interactable = true;
				MyButton.image.sprite = MySpriteWeno;
			}
			else {
				MyButton.interactable = false;
				MyButton.image.sprite = MySpriteDenegado;
			}
		}	
		
		if (UnityEngine.PlayerPrefs.GetInt("Dificultad") == 2) {
			BlkNum = UnityEngine.PlayerPrefs.GetInt("Block_area_Medium");
			if (BlkNum >= AreaNum) {
				MyButton.interactable = true;
				MyButton.image.sprite = MySpriteWeno;
			}
			else {
				MyButton.interactable = false;
				MyButton.image.sprite = MySpriteDenegado;
			}
		}	
		
		if (UnityEngine.PlayerPrefs.GetInt("Dificultad") == 3) {
			BlkNum = UnityEngine.PlayerPrefs.GetInt("Block_area_Hard");
			if (BlkNum >= AreaNum) {
				MyButton.interactable = true;
				MyButton.image.sprite = MySpriteWeno;
			}
			else {
				MyButton.interactable = false;
				MyButton.image.sprite = MySpriteDenegado;
			}
		}
	}
	
	public virtual void Main () {
	}
}
