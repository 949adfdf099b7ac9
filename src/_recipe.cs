/*
 * Fills a TextMeshPro card with one pizza recipe in Japanese, English or Chinese, and writes the
 * same recipe into the shared _master object as the order for slot _number. On each enable it
 * picks the font, reads the pizza id for its slot, positions itself by _order_location2, zeroes
 * that slot's ingredient counts, draws one offset of -1, 0 or 1, and calls the matching _pizza
 * method. Each _pizza method builds the text, then sets the slot's dough code, sauce code and only
 * its own ingredient counts, relying on the earlier zeroing for the rest. The displayed numbers
 * and stored counts share the same expressions and offset, so they must be edited together.
 */
using UnityEngine;

using TMPro;

public class _recipe : MonoBehaviour
{
    /// <summary>
    /// Supplies the language in _gengo, the pizza id per slot, the layout flag and the per-slot
    /// order fields written here. OnEnable reads it immediately, so it has to be assigned before
    /// the card is enabled.
    /// </summary>
    public _master _master_script;

    /// <summary>
    /// Pizza id copied from _master for this card's slot; only 1 to 12 select a recipe.
    /// </summary>
    private int _number_pizza;

    public TextMeshProUGUI _txt;

    /// <summary>
    /// _font_jp serves both Japanese and English text, and _font_ch serves every other _gengo
    /// value.
    /// </summary>
    public TMP_FontAsset _font_jp;
    public TMP_FontAsset _font_ch;

    /// <summary>
    /// Selects the order slot: 1 reads and writes the _order1 fields, 2 the _order2 fields. Any
    /// other value writes nothing into _master.
    /// </summary>
    public int _number = 1;

    /// <summary>
    /// A single offset shared by every amount in one recipe, so text and stored counts agree; it is
    /// redrawn on each enable.
    /// </summary>
    private int _random;
    private void Start() { }
    private void OnEnable()
    {
        // Cleared first: if _number_pizza matches none of 1 to 12 below, the card stays empty
        // rather than keeping the previous recipe.
        _txt.text = "";

        // The comparison is exact and case-sensitive, so any other spelling falls through to the
        // Chinese font, and likewise to the Chinese text in each _pizza method.
        if (_master_script._gengo == "jp" || _master_script._gengo == "en")
        { _txt.font = _font_jp; }
        else { _txt.font = _font_ch; }

        if (_number == 1)
        {
            // Copying the slot's id lets the single dispatch below serve both slots.
            _number_pizza = _master_script._order_pizza1;

            // Slot 1 sits at the centre when _order_location2 is 0, and otherwise shifts to x
            // -520, opposite slot 2 at x 450.
            if (_master_script._order_location2 == 0) { gameObject.transform.localPosition = new Vector3(0, 0, 0); }
            else { gameObject.transform.localPosition = new Vector3(-520, 000, 0); }

        }

        if (_number == 2)
        {
            _number_pizza = _master_script._order_pizza2;

            // With _order_location2 at 0, slot 2 is moved to x 10000, far from where slot 1 is
            // placed; otherwise it takes x 450.
            if (_master_script._order_location2 == 0) { gameObject.transform.localPosition = new Vector3(10000, 0, 0); }
            else { gameObject.transform.localPosition = new Vector3(450, 000, 0); }




        }



        // Zeroes every ingredient count of slot 1 so the recipe method only needs to set the ones
        // it uses. Dough and sauce are not reset here because each _pizza method overwrites both.
        // With an id of 100 or more the counts are left as they were, and no _pizza method runs
        // either.
        if (_master_script._order_pizza1 < 100 && _number == 1)
        {
            _master_script._order1_c1 = 0;
            _master_script._order1_c2 = 0;
            _master_script._order1_c3 = 0;
            _master_script._order1_c4 = 0;
            _master_script._order1_c5 = 0;

            _master_script._order1_m1 = 0;
            _master_script._order1_m2 = 0;
            _master_script._order1_m3 = 0;
            _master_script._order1_m4 = 0;
            _master_script._order1_m5 = 0;
            _master_script._order1_m6 = 0;

            _master_script._order1_s1 = 0;
            _master_script._order1_s2 = 0;
            _master_script._order1_s3 = 0;
            _master_script._order1_s4 = 0;

            _master_script._order1_v1 = 0;
            _master_script._order1_v2 = 0;
            _master_script._order1_v3 = 0;
            _master_script._order1_v4 = 0;
            _master_script._order1_v5 = 0;
            _master_script._order1_v6 = 0;
            _master_script._order1_v7 = 0;
            _master_script._order1_v8 = 0;
        }

        // Same reset for slot 2, gated on _order_pizza2.
        if (_master_script._order_pizza2 < 100 && _number == 2)
        {
            _master_script._order2_c1 = 0;
            _master_script._order2_c2 = 0;
            _master_script._order2_c3 = 0;
            _master_script._order2_c4 = 0;
            _master_script._order2_c5 = 0;

            _master_script._order2_m1 = 0;
            _master_script._order2_m2 = 0;
            _master_script._order2_m3 = 0;
            _master_script._order2_m4 = 0;
            _master_script._order2_m5 = 0;
            _master_script._order2_m6 = 0;

            _master_script._order2_s1 = 0;
            _master_script._order2_s2 = 0;
            _master_script._order2_s3 = 0;
            _master_script._order2_s4 = 0;

            _master_script._order2_v1 = 0;
            _master_script._order2_v2 = 0;
            _master_script._order2_v3 = 0;
            _master_script._order2_v4 = 0;
            _master_script._order2_v5 = 0;
            _master_script._order2_v6 = 0;
            _master_script._order2_v7 = 0;
            _master_script._order2_v8 = 0;


        }

        // Integer Random.Range excludes the upper bound, so _random is -1, 0 or 1. For _pizza1, -1
        // shows 5 mozzarella and 13 tomato and stores c1 5, v2 13; 1 shows and stores 7 and 11.
        _random = Random.Range(-1, 2);
        // At most one call runs, since _number_pizza has a single value; ids outside 1 to 12 call
        // nothing.
        if (_number_pizza == 1) { _pizza1(); }
        if (_number_pizza == 2) { _pizza2(); }
        if (_number_pizza == 3) { _pizza3(); }
        if (_number_pizza == 4) { _pizza4(); }
        if (_number_pizza == 5) { _pizza5(); }
        if (_number_pizza == 6) { _pizza6(); }
        if (_number_pizza == 7) { _pizza7(); }
        if (_number_pizza == 8) { _pizza8(); }
        if (_number_pizza == 9) { _pizza9(); }
        if (_number_pizza == 10) { _pizza10(); }
        if (_number_pizza == 11) { _pizza11(); }
        if (_number_pizza == 12) { _pizza12(); }
    }

    /// <summary>
    /// Recipe id 1: dough code 1 (the Italian line), sauce code 1 (tomato), c1 for mozzarella and
    /// v2 for tomato. The "00" format pads to two digits, but 11 to 13 already have two.
    /// </summary>
    private void _pizza1()
    {
        if (_master_script._gengo == "jp")
        {
            // <color=red> is TextMeshPro rich-text markup that colours the title. "\n" separates
            // the lines, and the ideographic space indents each amount.
            _txt.text = "<color=red>マルゲリータ</color>" + "\n" +
              "ドゥ：イタリアン" + "\n" +
              "ソース：トマト" + "\n" +
              "トッピング" + "\n" + "　" + (6 + _random).ToString("0") + "*モッツァレラチーズ" + "\n　" + (12 - _random).ToString("00") + "*トマト";
        }
        else if (_master_script._gengo == "en")
        {
            _txt.text = "<color=red>Margherita Pizza</color>" + "\n" +
              "Dough：Italian" + "\n" +
              "Sauce：Tomato Sauce" + "\n" +
              "Topping" + "\n" + "　" + (6 + _random).ToString("0") + "* Mozzarella" + "\n　" + (12 - _random).ToString("00") + "* Tomato";
        }
        else
        {
            _txt.text = "<color=red>玛格丽特 披萨</color>" + "\n" +
              "面团:意大利风格" + "\n" +
              "酱汁:番茄" + "\n" +
              "配料" + "\n" + " " + (6 + _random).ToString("0") + "*马苏里拉奶酪" + "\n " + (12 - _random).ToString("00") + "*番茄";
        }


        // Stored with the same expressions as the text, so c1 receives 5 to 7 and v2 receives 11
        // to 13.
        if (_number == 1)
        {
            _master_script._order1_dough = 1;
            _master_script._order1_sauce = 1;
            _master_script._order1_c1 = 6 + _random;
            _master_script._order1_v2 = 12 - _random;

        }
        if (_number == 2)
        {
            _master_script._order2_dough = 1;
            _master_script._order2_sauce = 1;
            _master_script._order2_c1 = 6 + _random;
            _master_script._order2_v2 = 12 - _random;
        }
    }

    /// <summary>
    /// Recipe id 2: dough 2 (American), sauce 5, c5 for Parmigiano, s1 for shrimp and v3 for
    /// mushroom. Shrimp and mushroom move in opposite directions, so _random 1 stores 7, 11 and 13.
    /// </summary>
    private void _pizza2()
    {
        if (_master_script._gengo == "jp")
        {
            // Shrimp uses "0" and mushroom "00"; both print values of 11 to 13 identically.
            _txt.text = "<color=red>ジェノベーゼピザ</color>" + "\n" +
                "ドゥ：アメリカン" + "\n" +
                "ソース：ジェノベーゼ" + "\n" +
                "トッピング" + "\n" + "　" + (6 + _random).ToString("0") + "*パルメザンチーズ" + "\n　" + (12 - _random).ToString("0") + "*エビ" + "\n　" + (12 + _random).ToString("00") + "*マッシュルーム";
        }
        else if (_master_script._gengo == "en")
        {
            _txt.text = "<color=red>Pizza Genovese</color>" + "\n" +
                "Dough：American" + "\n" +
                "Sauce：Genovese Sauce" + "\n" +
                "Topping" + "\n" + "　" + (6 + _random).ToString("0") + "* Parmigiano Reggiano" + "\n　" + (12 - _random).ToString("0") + "* Shrimp" + "\n　" + (12 + _random).ToString("00") + "* Mashroom";
        }
        else
        {
            _txt.text = "<color=red>热那亚酱 披萨</color>" + "\n" +
                "面团:美式风格" + "\n" +
                "酱汁:热那亚酱" + "\n" +
                "配料" + "\n" + " " + (6 + _random).ToString("0") + "*帕尔马森奶酪" + "\n " + (12 - _random).ToString("0") + "*虾" + "\n " + (12 + _random).ToString("00") + "*蘑菇";
        }




        if (_number == 1)
        {
            _master_script._order1_dough = 2;
            _master_script._order1_sauce = 5;
            _master_script._order1_c5 = 6 + _random;
            _master_script._order1_s1 = 12 - _random;
            _master_script._order1_v3 = 12 + _random;

        }
        if (_number == 2)
        {
            _master_script._order2_dough = 2;
            _master_script._order2_sauce = 5;
            _master_script._order2_c5 = 6 + _random;
            _master_script._order2_s1 = 12 - _random;
            _master_script._order2_v3 = 12 + _random;
        }
    }
    /// <summary>
    /// Recipe id 3: dough 2, sauce 3 (BBQ), c1 mozzarella, m2 for the peperami line and v1 for bell
    /// pepper. The first and third amounts share 6 + _random.
    /// </summary>
    private void _pizza3()
    {
        if (_master_script._gengo == "jp")
        {
            _txt.text = "<color=red>ペパロニピザ</color>" + "\n" +
                "ドゥ：アメリカン" + "\n" +
                "ソース：BBQ" + "\n" +
                "トッピング" + "\n" + "　" + (6 + _random).ToString("0") + "*モッツァレラチーズ" + "\n　" + (12 - _random).ToString("00") + "*ペパロニ" + "\n　" + (6 + _random).ToString("0") + "*パプリカ";
        }
        else if (_master_script._gengo == "en")
        {
            _txt.text = "<color=red>Peperami Pizza</color>" + "\n" +
                "Dough：American" + "\n" +
                "Sauce：BBQ Sauce" + "\n" +
                "Topping" + "\n" + "　" + (6 + _random).ToString("0") + "* Mozzarella" + "\n　" + (12 - _random).ToString("00") + "* Peperami" + "\n　" + (6 + _random).ToString("0") + "* Bell Pepper";
        }
        else
        {
            _txt.text = "<color=red>意大利辣香肠披萨</color>" + "\n" +
                "面团:美式风格" + "\n" +
                "酱汁:BBQ" + "\n" +
                "配料" + "\n" + " " + (6 + _random).ToString("0") + "*马苏里拉奶酪" + "\n " + (12 - _random).ToString("00") + "* 意大利辣香肠" + "\n " + (6 + _random).ToString("0") + "*甜椒";
        }
        if (_number == 1)
        {
            _master_script._order1_dough = 2;
            _master_script._order1_sauce = 3;
            _master_script._order1_c1 = 6 + _random;
            _master_script._order1_m2 = 12 - _random;
            _master_script._order1_v1 = 6 + _random;
        }
        if (_number == 2)
        {
            _master_script._order2_dough = 2;
            _master_script._order2_sauce = 3;
            _master_script._order2_c1 = 6 + _random;
            _master_script._order2_m2 = 12 - _random;
            _master_script._order2_v1 = 6 + _random;
        }
    }
    /// <summary>
    /// Recipe id 4: four cheeses, c1 to c4, at 3 plus or minus _random with alternating signs, so
    /// the cheese total stays 12 for any offset. For example, _random -1 gives 2, 4, 2, 4. The
    /// mozzarella amount is concatenated without a format string, which prints the same digits for
    /// these small positive ints.
    /// </summary>
    private void _pizza4()
    {
        if (_master_script._gengo == "jp")
        {
            _txt.text = "<color=red>クアトロチーズピザ</color>" + "\n" +
                "ドゥ：イタリアン" + "\n" +
                "ソース：ガーリックバター" + "\n" +
                "トッピング" + "\n" + "　" + (3 + _random) + "*モッツァレラチーズ" + "\n　" + (3 - _random).ToString("0") + "*チェダーチーズ" + "\n　" + (3 + _random).ToString("0") + "*クリームチーズ" + "\n　" + (3 - _random).ToString("0") + "*ゴルゴンゾーラチーズ";
        }
        else if (_master_script._gengo == "en")
        {
            _txt.text = "<color=red>4 Cheese Pizza</color>" + "\n" +
                "Dough：Italian" + "\n" +
                "Sauce：Garlic Butter Sauce" + "\n" +
                "Topping" + "\n" + "　" + (3 + _random) + "* Mozzarella" + "\n　" + (3 - _random).ToString("0") + "* Cheddar Cheese" + "\n　" + (3 + _random).ToString("0") + "* Cream Cheese" + "\n　" + (3 - _random).ToString("0") + "* Gorgonzola";
        }
        else
        {
            _txt.text = "<color=red>四重芝士 披萨</color>" + "\n" +
                "面团:意大利风格" + "\n" +
                "酱汁:蒜香黄油" + "\n" +
                "配料" + "\n" + " *" + (3 + _random).ToString("0") + "马苏里拉奶酪" + "\n *" + (3 - _random).ToString("0") + "切达奶酪" + "\n " + (3 + _random).ToString("0") + "*奶油奶酪" + "\n " + (3 - _random).ToString("0") + "*戈尔根佐拉奶酪";
        }

        if (_number == 1)
        {
            _master_script._order1_dough = 1;
            _master_script._order1_sauce = 6;
            _master_script._order1_c1 = 3 + _random;
            _master_script._order1_c2 = 3 - _random;
            _master_script._order1_c3 = 3 + _random;
            _master_script._order1_c4 = 3 - _random;
        }
        if (_number == 2)
        {
            _master_script._order2_dough = 1;
            _master_script._order2_sauce = 6;
            _master_script._order2_c1 = 3 + _random;
            _master_script._order2_c2 = 3 - _random;
            _master_script._order2_c3 = 3 + _random;
            _master_script._order2_c4 = 3 - _random;
        }

    }

    /// <summary>
    /// Recipe id 5: dough 2, sauce 9 (teriyaki), c2 cheddar, m5 chicken and v3 mushroom. "00" keeps
    /// the meat and mushroom counts, 11 to 13, at two digits.
    /// </summary>
    private void _pizza5()
    {
        if (_master_script._gengo == "jp")
        {
            _txt.text = "<color=red>テリヤキチキンピザ</color>" + "\n" +
                "ドゥ：アメリカン" + "\n" +
                "ソース：テリヤキ" + "\n" +
                "トッピング" + "\n" + "　" + (6 + _random).ToString("0") + "*チェダーチーズ" + "\n　" + (12 - _random).ToString("00") + "*鶏もも肉" + "\n　" + (12 + _random).ToString("00") + "*マッシュルーム";
        }
        else if (_master_script._gengo == "en")
        {
            _txt.text = "<color=red>Teriyaki Chicken Pizza</color>" + "\n" +
                "Dough：American" + "\n" +
                "Sauce：Teriyaki Sauce" + "\n" +
                "Topping" + "\n" + "　" + (6 + _random).ToString("0") + "* Cheddar Cheese" + "\n　" + (12 - _random).ToString("00") + "* Chicken Leg Meat" + "\n　" + (12 + _random).ToString("00") + "* Mashroom";
        }
        else
        {
            _txt.text = "<color=red>照烧鸡肉 披萨</color>" + "\n" +
                "面团:美式风格" + "\n" +
                "酱汁:照烧" + "\n" +
                "配料" + "\n" + " " + (6 + _random).ToString("0") + "*切达奶酪" + "\n " + (12 - _random).ToString("00") + "*鸡腿肉" + "\n " + (12 + _random).ToString("00") + "*蘑菇";
        }
        if (_number == 1)
        {
            _master_script._order1_dough = 2;
            _master_script._order1_sauce = 9;
            _master_script._order1_c2 = 6 + _random;
            _master_script._order1_m5 = 12 - _random;
            _master_script._order1_v3 = 12 + _random;
        }
        if (_number == 2)
        {
            _master_script._order2_dough = 2;
            _master_script._order2_sauce = 9;
            _master_script._order2_c2 = 6 + _random;
            _master_script._order2_m5 = 12 - _random;
            _master_script._order2_v3 = 12 + _random;
        }
    }
    /// <summary>
    /// Recipe id 6: dough 2, sauce 8 (aioli), c5 Parmigiano, m4 bacon and v4 potato. _pizza11 sets
    /// the same dough, sauce, cheese and potato fields and differs only in using s4 instead of m4.
    /// </summary>
    private void _pizza6()
    {
        if (_master_script._gengo == "jp")
        {
            _txt.text = "<color=red>ベーコンポテトピザ</color>" + "\n" +
                "ドゥ：アメリカン" + "\n" +
                "ソース：アイオリソース" + "\n" +
                "トッピング" + "\n" + "　" + (6 + _random).ToString("0") + "*パルメザンチーズ" + "\n　" + (12 - _random).ToString("00") + "*ベーコン" + "\n　" + (12 + _random).ToString("00") + "*ジャガイモ";
        }
        else if (_master_script._gengo == "en")
        {
            _txt.text = "<color=red>Potato Bacon Pizza</color>" + "\n" +
                "Dough：American" + "\n" +
                "Sauce：Aioli Sauce" + "\n" +
                "Topping" + "\n" + "　" + (6 + _random).ToString("0") + "* Parmigiano Reggiano" + "\n　" + (12 - _random).ToString("00") + "* Bacon" + "\n　" + (12 + _random).ToString("00") + "* Potato";
        }
        else
        {
            _txt.text = "<color=red>土豆培根 披萨</color>" + "\n" +
                "面团:美式风格" + "\n" +
                "酱汁:蒜味蛋黄酱" + "\n" +
                "配料" + "\n" + " " + (6 + _random).ToString("0") + "*帕尔马森奶酪" + "\n " + (12 - _random).ToString("00") + "*培根" + "\n " + (12 + _random).ToString("00") + "*土豆";
        }
        if (_number == 1)
        {
            _master_script._order1_dough = 2;
            _master_script._order1_sauce = 8;
            _master_script._order1_c5 = 6 + _random;
            _master_script._order1_m4 = 12 - _random;
            _master_script._order1_v4 = 12 + _random;
        }
        if (_number == 2)
        {
            _master_script._order2_dough = 2;
            _master_script._order2_sauce = 8;
            _master_script._order2_c5 = 6 + _random;
            _master_script._order2_m4 = 12 - _random;
            _master_script._order2_v4 = 12 + _random;
        }
    }
    /// <summary>
    /// Recipe id 7: dough code 3 appears only here (Chicago), with tomato sauce 1 as in _pizza1.
    /// c1, c2 and m3 get 6 + _random, 6 - _random and 6 + _random.
    /// </summary>
    private void _pizza7()
    {
        if (_master_script._gengo == "jp")
        {
            _txt.text = "<color=red>シカゴピザ</color>" + "\n" +
                "ドゥ：シカゴ" + "\n" +
                "ソース：トマト" + "\n" +
                "トッピング" + "\n" + "　" + (6 + _random).ToString("0") + "*モッツァレラチーズ" + "\n　" + (6 - _random).ToString("0") + "*チェダーチーズ" + "\n　" + (6 + _random).ToString("0") + "*ソーセージミート";
        }
        else if (_master_script._gengo == "en")
        {
            _txt.text = "<color=red>ChicagoSyle Pizza</color>" + "\n" +
                "Dough：Chicago Style" + "\n" +
                "Sauce：Tomato Sauce" + "\n" +
                "Topping" + "\n" + "　" + (6 + _random).ToString("0") + "* Mozzarella" + "\n　" + (6 - _random).ToString("0") + "* Cheddar Cheese" + "\n　" + (6 + _random).ToString("0") + "* Sausage Meat";
        }
        else
        {
            _txt.text = "<color=red>芝加哥风格 披萨</color>" + "\n" +
                "面团:芝加哥风格" + "\n" +
                "酱汁:番茄" + "\n" +
                "配料" + "\n" + " " + (6 + _random).ToString("0") + "*马苏里拉奶酪" + "\n " + (6 - _random).ToString("0") + "*切达奶酪" + "\n " + (6 + _random).ToString("0") + "*香肠肉";
        }
        if (_number == 1)
        {
            _master_script._order1_dough = 3;
            _master_script._order1_sauce = 1;
            _master_script._order1_c1 = 6 + _random;
            _master_script._order1_c2 = 6 - _random;
            _master_script._order1_m3 = 6 + _random;
        }
        if (_number == 2)
        {
            _master_script._order2_dough = 3;
            _master_script._order2_sauce = 1;
            _master_script._order2_c1 = 6 + _random;
            _master_script._order2_c2 = 6 - _random;
            _master_script._order2_m3 = 6 + _random;
        }
    }
    /// <summary>
    /// Recipe id 8: dough 1, sauce 4 (white), c1 and c5 at 3 plus or minus _random, m4 bacon and v5
    /// olive. The bacon line uses "00", so 6 + _random prints with a leading zero: 05, 06 or 07.
    /// </summary>
    private void _pizza8()
    {
        if (_master_script._gengo == "jp")
        {
            _txt.text = "<color=red>ピザ・ビアンカ</color>" + "\n" +
                "ドゥ：イタリアン" + "\n" +
                "ソース：ホワイトソース" + "\n" +
                "トッピング" + "\n" + "　" + (3 + _random).ToString("0") + "*モッツァレラチーズ" + "\n　" + (3 - _random).ToString("0") + "*パルメザンチーズ" + "\n　" + (6 + _random).ToString("00") + "*ベーコン" + "\n　" + (12 - _random).ToString("00") + "*オリーブ";
        }
        else if (_master_script._gengo == "en")
        {
            _txt.text = "<color=red>Pizza Bianca</color>" + "\n" +
                "Dough：Italian" + "\n" +
                "Sauce：White Sauce" + "\n" +
                "Topping" + "\n" + "　" + (3 + _random).ToString("0") + "* Mozzarella" + "\n　" + (3 - _random).ToString("0") + "* Parmigiano Reggiano" + "\n　" + (6 + _random).ToString("00") + "* Bacon" + "\n　" + (12 - _random).ToString("00") + "* Olive";
        }
        else
        {
            _txt.text = "<color=red>白披萨</color>" + "\n" +
                "面团:意大利风格" + "\n" +
                "酱汁:白酱" + "\n" +
                "配料" + "\n" + " *" + (3 + _random).ToString("0") + "马苏里拉奶酪" + "\n *" + (3 - _random).ToString("0") + "帕尔马森奶酪" + "\n " + (6 + _random).ToString("00") + "*培根" + "\n " + (12 - _random).ToString("00") + "*橄榄";
        }


        // With _random 1 this stores c1 4, c5 2, m4 7 and v5 11.
        if (_number == 1)
        {
            _master_script._order1_dough = 1;
            _master_script._order1_sauce = 4;
            _master_script._order1_c1 = 3 + _random;
            _master_script._order1_c5 = 3 - _random;
            _master_script._order1_m4 = 6 + _random;
            _master_script._order1_v5 = 12 - _random;
        }
        if (_number == 2)
        {
            _master_script._order2_dough = 1;
            _master_script._order2_sauce = 4;
            _master_script._order2_c1 = 3 + _random;
            _master_script._order2_c5 = 3 - _random;
            _master_script._order2_m4 = 6 + _random;
            _master_script._order2_v5 = 12 - _random;
        }
    }
    /// <summary>
    /// Recipe id 9: dough 2, sauce 2 (salsa), c3 cream cheese, m6 for the bulgogi line and v7 for
    /// chili powder.
    /// </summary>
    private void _pizza9()
    {
        if (_master_script._gengo == "jp")
        {
            _txt.text = "<color=red>プルコギピザ</color>" + "\n" +
                "ドゥ：アメリカン" + "\n" +
                "ソース：サルサソース" + "\n" +
                "トッピング" + "\n" + "　" + (6 + _random).ToString("0") + "*クリームチーズ" + "\n　" + (12 - _random).ToString("00") + "*プルコギ" + "\n　" + (12 + _random).ToString("00") + "*チリパウダー";
        }
        else if (_master_script._gengo == "en")
        {
            _txt.text = "<color=red>Bulgogi Pizza</color>" + "\n" +
                "Dough：American" + "\n" +
                "Sauce：Salsa Sauce" + "\n" +
                "Topping" + "\n" + "　" + (6 + _random).ToString("0") + "* Cream Cheese" + "\n　" + (12 - _random).ToString("00") + "* Bulgogi" + "\n　" + (12 + _random).ToString("00") + "* Chili Powder";
        }
        else
        {
            _txt.text = "<color=red>韩式烤肉 披萨</color>" + "\n" +
                "面团:美式风格" + "\n" +
                "酱汁:墨西哥辣酱" + "\n" +
                "配料" + "\n" + " " + (6 + _random).ToString("0") + "*奶油奶酪" + "\n " + (12 - _random).ToString("00") + "*韩式烤肉" + "\n " + (12 + _random).ToString("00") + "*辣椒粉";
        }
        if (_number == 1)
        {
            _master_script._order1_dough = 2;
            _master_script._order1_sauce = 2;
            _master_script._order1_c3 = 6 + _random;
            _master_script._order1_m6 = 12 - _random;
            _master_script._order1_v7 = 12 + _random;
        }
        if (_number == 2)
        {
            _master_script._order2_dough = 2;
            _master_script._order2_sauce = 2;
            _master_script._order2_c3 = 6 + _random;
            _master_script._order2_m6 = 12 - _random;
            _master_script._order2_v7 = 12 + _random;
        }
    }
    /// <summary>
    /// Recipe id 10: dough 2 with garlic butter sauce code 6, as in _pizza4. Sets c4 Gorgonzola, v2
    /// tomato (the field _pizza1 also uses) and v4 potato. The potato amount uses "0", which still
    /// prints both digits of 11 to 13.
    /// </summary>
    private void _pizza10()
    {
        if (_master_script._gengo == "jp")
        {
            _txt.text = "<color=red>ブルーチーズピザ</color>" + "\n" +
                "ドゥ：アメリカン" + "\n" +
                "ソース：ガーリックバター" + "\n" +
                "トッピング" + "\n" + "　" + (6 + _random).ToString("0") + "*ゴルゴンゾーラチーズ" + "\n　" + (6 - _random).ToString("0") + "*トマト" + "\n　" + (12 + _random).ToString("0") + "*ジャガイモ";
        }
        else if (_master_script._gengo == "en")
        {
            _txt.text = "<color=red>BlueCheese Pizza</color>" + "\n" +
                "Dough：American" + "\n" +
                "Sauce：Garlic Butter Sauce" + "\n" +
                "Topping" + "\n" + "　" + (6 + _random).ToString("0") + "* Gorgonzola" + "\n　" + (6 - _random).ToString("0") + "* Tomato" + "\n　" + (12 + _random).ToString("0") + "* Potato";
        }
        else
        {
            _txt.text = "<color=red>蓝纹奶酪 披萨</color>" + "\n" +
                "面团:美式风格" + "\n" +
                "酱汁:蒜香黄油" + "\n" +
                "配料" + "\n" + " " + (6 + _random).ToString("0") + "*戈尔根佐拉奶酪" + "\n " + (6 - _random).ToString("0") + "*番茄" + "\n " + (12 + _random).ToString("0") + "*土豆";
        }
        if (_number == 1)
        {
            _master_script._order1_dough = 2;
            _master_script._order1_sauce = 6;
            _master_script._order1_c4 = 6 + _random;
            _master_script._order1_v2 = 6 - _random;
            _master_script._order1_v4 = 12 + _random;
        }
        if (_number == 2)
        {
            _master_script._order2_dough = 2;
            _master_script._order2_sauce = 6;
            _master_script._order2_c4 = 6 + _random;
            _master_script._order2_v2 = 6 - _random;
            _master_script._order2_v4 = 12 + _random;
        }
    }
    /// <summary>
    /// Recipe id 11: dough 2, sauce 8, c5 Parmigiano, s4 for mentaiko and v4 potato. The last two
    /// store 12 - _random and 12 + _random.
    /// </summary>
    private void _pizza11()
    {
        if (_master_script._gengo == "jp")
        {
            _txt.text = "<color=red>明太マヨピザ</color>" + "\n" +
                "ドゥ：アメリカン" + "\n" +
                "ソース：アイオリソース" + "\n" +
                "トッピング" + "\n" + "　" + (6 + _random).ToString("0") + "*パルメザンチーズ" + "\n　" + (12 - _random).ToString("00") + "*明太子" + "\n　" + (12 + _random).ToString("00") + "*ジャガイモ";
        }
        else if (_master_script._gengo == "en")
        {
            _txt.text = "<color=red>Mentaiko&Mayo Pizza</color>" + "\n" +
                "Dough：American" + "\n" +
                "Sauce：Aioli Sauce" + "\n" +
                "Topping" + "\n" + "　" + (6 + _random).ToString("0") + "* Parmigiano Reggiano" + "\n　" + (12 - _random).ToString("00") + "* Mentaiko" + "\n　" + (12 + _random).ToString("00") + "* Potato";
        }
        else
        {
            _txt.text = "<color=red>明太子蛋黄酱 披萨</color>" + "\n" +
                "面团:美式风格" + "\n" +
                "酱汁:蒜味蛋黄酱" + "\n" +
                "配料" + "\n" + " *" + (6 + _random).ToString("0") + "帕尔马森奶酪" + "\n *" + (12 - _random).ToString("00") + "明太子" + "\n " + (12 + _random).ToString("00") + "*土豆";
        }


        if (_number == 1)
        {
            _master_script._order1_dough = 2;
            _master_script._order1_sauce = 8;
            _master_script._order1_c5 = 6 + _random;
            _master_script._order1_s4 = 12 - _random;
            _master_script._order1_v4 = 12 + _random;
        }
        if (_number == 2)
        {
            _master_script._order2_dough = 2;
            _master_script._order2_sauce = 8;
            _master_script._order2_c5 = 6 + _random;
            _master_script._order2_s4 = 12 - _random;
            _master_script._order2_v4 = 12 + _random;
        }
    }
    /// <summary>
    /// Recipe id 12: dough 1, sauce 7 (tapenade), c1 mozzarella and the seafood fields s1 to s3. Of
    /// the twelve recipes, only this one sets s2 and s3.
    /// </summary>
    private void _pizza12()
    {
        if (_master_script._gengo == "jp")
        {
            _txt.text = "<color=red>シーフードピザ</color>" + "\n" +
                "ドゥ：イタリアン" + "\n" +
                "ソース：タプナードソース" + "\n" +
                "トッピング" + "\n" + "　" + (6 + _random).ToString("0") + "*モッツァレラチーズ" + "\n　" + (6 + _random).ToString("0") + "*エビ" + "\n　" + (3 - _random).ToString("0") + "*イカ" + "\n　" + (3 + _random).ToString("0") + "*ホタテ" + "\n　";
        }
        else if (_master_script._gengo == "en")
        {
            _txt.text = "<color=red>SeaFood Pizza</color>" + "\n" +
                "Dough：Italian" + "\n" +
                "Sauce：Tapenade Sauce" + "\n" +
                "Topping" + "\n" + "　" + (6 + _random).ToString("0") + "* Mozzarella" + "\n　" + (6 + _random).ToString("0") + "* Shrimp" + "\n　" + (3 - _random).ToString("0") + "* Squid" + "\n　" + (3 + _random).ToString("0") + "* Scallop";
        }
        else
        {
            _txt.text = "<color=red>海鲜 披萨</color>" + "\n" +
                "面团:意大利风格" + "\n" +
                "酱汁:橄榄酱" + "\n" +
                "配料" + "\n" + " " + (6 + _random).ToString("0") + "马苏里拉奶酪" + "\n *" + (6 + _random).ToString("0") + "*虾" + "\n " + (3 - _random).ToString("0") + "*鱿鱼" + "\n " + (3 + _random).ToString("0") + "*扇贝";
        }

        // The stored s1, s2 and s3 follow this block's offsets: 6 + _random, 3 - _random and 3 +
        // _random.
        if (_number == 1)
        {
            _master_script._order1_dough = 1;
            _master_script._order1_sauce = 7;
            _master_script._order1_c1 = 6 + _random;
            _master_script._order1_s1 = 6 + _random;
            _master_script._order1_s2 = 3 - _random;
            _master_script._order1_s3 = 3 + _random;
        }
        if (_number == 2)
        {
            _master_script._order2_dough = 1;
            _master_script._order2_sauce = 7;
            _master_script._order2_c1 = 6 + _random;
            _master_script._order2_s1 = 6 + _random;
            _master_script._order2_s2 = 3 - _random;
            _master_script._order2_s3 = 3 + _random;
        }
    }

}
