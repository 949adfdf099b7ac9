/*
 * Builds the inventory text from values held on _master: money with a "G" suffix, then one line
 * for each cheese count above zero. Labels follow _master_script._gengo, where "jp" and "en" have
 * their own strings and any other value uses the third set. The text is rebuilt on enable and on
 * each call to _set_inventory. The item list's font is re-chosen every frame from the same
 * language value.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class _inventory : MonoBehaviour
{
    public _master _master_script;

    public TMP_FontAsset _font_jp;
    public TMP_FontAsset _font_en;
    public TMP_FontAsset _font_ch;

    public TextMeshProUGUI _txt_money;
    public TextMeshProUGUI _txt_mochimono;

    private void OnEnable()
    {
        _set_inventory();
    }

    // Update is called once per frame
    void Update()
    {
        // Only the font changes here, so text already built keeps its language until the next
        // _set_inventory call.
        if (_master_script._gengo == "jp")
        {
            _txt_mochimono.font = _font_jp;
        }else if(_master_script._gengo == "en")
        {
            _txt_mochimono.font = _font_en;
        }
        else
        {
            _txt_mochimono.font = _font_ch;
        }
    }

    /// <summary>
    /// Each item line starts with "\n", so a non-empty list begins with a blank line and an empty
    /// inventory leaves the text empty.
    /// </summary>
    public void _set_inventory()
    {
        _txt_money.text = _master_script._money.ToString() + "G";
        // Clearing first keeps repeated calls from stacking duplicate lines.
        _txt_mochimono.text = "";

        if (_master_script._mochimono_cheese1 > 0)
        {
            if (_master_script._gengo == "jp")
            {
                _txt_mochimono.text += "\n高級モッツァレラチーズ  ";
            }
            else if (_master_script._gengo == "en")
            {
                _txt_mochimono.text += "\nPremium Mozzarella Cheese  ";
            }
            else
            {
                _txt_mochimono.text += "\n高级马苏里拉奶酪  ";
            }
            // Format "00" pads to at least two digits, so 3 prints as "03", 12 as "12" and 150 as
            // "150".
            _txt_mochimono.text += _master_script._mochimono_cheese1.ToString("00");
        }
        if (_master_script._mochimono_cheese2 > 0)
        {
            if (_master_script._gengo == "jp")
            {
                _txt_mochimono.text += "\n高級チェダーチーズ  ";
            }
            else if (_master_script._gengo == "en")
            {
                _txt_mochimono.text += "\nPremium Cheddar Cheese  ";
            }
            else
            {
                _txt_mochimono.text += "\n高级切达奶酪  ";
            }
            _txt_mochimono.text += _master_script._mochimono_cheese2.ToString("00");
        }
        if (_master_script._mochimono_cheese3 > 0)
        {
            if (_master_script._gengo == "jp")
            {
                _txt_mochimono.text += "\n高級クリームチーズ  ";
            }
            else if (_master_script._gengo == "en")
            {
                _txt_mochimono.text += "\nPremium Cream Cheese  ";
            }
            else
            {
                _txt_mochimono.text += "\n高级奶油奶酪  ";
            }
            _txt_mochimono.text += _master_script._mochimono_cheese3.ToString("00");
        }
        if (_master_script._mochimono_cheese4 > 0)
        {
            if (_master_script._gengo == "jp")
            {
                _txt_mochimono.text += "\n高級ゴルゴンゾーラチーズ  ";
            }
            else if (_master_script._gengo == "en")
            {
                _txt_mochimono.text += "\nPremium Gorgonzola Cheese  ";
            }
            else
            {
                _txt_mochimono.text += "\n高级戈贡佐拉奶酪  ";
            }
            _txt_mochimono.text += _master_script._mochimono_cheese4.ToString("00");
        }
        if (_master_script._mochimono_cheese5 > 0)
        {
            if (_master_script._gengo == "jp")
            {
                _txt_mochimono.text += "\n高級パルメザンチーズ  ";
            }
            else if (_master_script._gengo == "en")
            {
                _txt_mochimono.text += "\nPremium Parmesan Cheese  ";
            }
            else
            {
                _txt_mochimono.text += "\n高级帕尔马奶酪  ";
            }
            _txt_mochimono.text += _master_script._mochimono_cheese5.ToString("00");
        }
    }
}
