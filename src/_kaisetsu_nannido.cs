/*
 * Shows a description, in the language given by _master_script._gengo, for whichever of _sousa 22,
 * 23 or 24 _UI_script currently holds. OnEnable picks the font, and Update rewrites the text only
 * when _sousa changes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

using TMPro;

public class _kaisetsu_nannido : MonoBehaviour
{

	public _master _master_script;
	public _UI_action _UI_script;

	int _ninshiki;

	public TextMeshProUGUI _text;
	public TMP_FontAsset _font_jp;
	public TMP_FontAsset _font_en;
	public TMP_FontAsset _font_ch;

	private void Start()
	{
	}

	/// <summary>
	/// A _gengo other than jp, en or ch leaves the font as it was.
	/// </summary>
	private void OnEnable()
	{

		// 日本語
		if(_master_script._gengo == "jp") {_text.font = _font_jp;}

		// 英語
		if(_master_script._gengo == "en") {_text.font = _font_en;}

		// 中国語
		if(_master_script._gengo == "ch") {_text.font = _font_ch;}

	}

	private void Update()
	{
		// カーソルが移ったら解説切り替え
		if(_ninshiki != _UI_script._sousa)
		{
			// _ninshiki is not reset on enable, so re-enabling with the same _sousa keeps the
			// earlier text. Other values update _ninshiki but leave the text unchanged.
			_ninshiki = _UI_script._sousa;

			if(_ninshiki == 22) {_get_text1();}
			if(_ninshiki == 23) {_get_text2();}
			if(_ninshiki == 24) {_get_text3();}
		}
	}

	void _get_text1()
	{
		// Any _gengo other than jp or en takes the final branch.
		if(_master_script._gengo == "jp") {_text.text = "~神は倒れない~\n1回転ぶとクラッシュ判定";}
		else if(_master_script._gengo == "en") {_text.text = "One fall is judged as a crash";}
		else {_text.text = "上帝从不倒下\n一次跌倒就是一次崩溃的决定";}
	}

	void _get_text2()
	{
		if(_master_script._gengo == "jp") {_text.text = "~バイク乗りは止まらない~\n1トライ中1回だけ転んでも復帰";}
		else if(_master_script._gengo == "en") {_text.text = "Reset your motorbike position after a crash,\navailable once per try";}
		else {_text.text = "一个骑士从不停止\n在一次尝试中, 翻倒后重置你的摩托车位置, 可以使用一次";}
	}

	void _get_text3()
	{
		if(_master_script._gengo == "jp") {_text.text = "~猿はこむら返りしない~\n何回転んでも復帰可能";}
		else if(_master_script._gengo == "en") {_text.text = "Able to return no matter how many times you fall";}
		else {_text.text = "猴子不挫伤\n无论摔倒多少次, 都能回来";}
	}

}
