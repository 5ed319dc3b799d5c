/*
 * Drives the four hint rows in the player UI each frame, showing which key or mouse button does
 * what for the current target. Update first looks at what the player is holding. With empty hands
 * it casts a ray from the player camera and picks hints by the hit object's tag or layer. Each
 * hint goes to FillRow as an English title; FillRow looks it up in a language table chosen by a
 * substring of the selected locale, then writes the text and icon into a row and shows it.
 * ClearRow hides a row, and rows are addressed by index 0 to 3 in PlayerUI.instance.rows.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Localization.Settings;

public class NotationSystemManager : MonoBehaviour
{
    /// <summary>
    /// Input sprites set in the Inspector; FillRow copies whichever one Update passes into the
    /// row's icon image.
    /// </summary>
    [Header("Button Icons")]
    public Sprite E_Button_Icon, R_Button_Icon, F_Button_Icon, MouseR_Button_Icon, MouseL_Button_Icon, MouseWheel_Button_Icon;


    /// <summary>
    /// Ray origin and direction, rewritten from the player camera on each frame the hands are
    /// empty.
    /// </summary>
    Vector3 start, direction;
    /// <summary>
    /// Filled by Physics.Raycast in Update and read only inside the branch where the cast
    /// succeeded, so tag checks never use a hit left over from an earlier frame.
    /// </summary>
    RaycastHit hit;
    /// <summary>
    /// Arabic is also the fallback table: FillRow uses it for any locale whose string matches none
    /// of the other language names it checks. Its keys are the English titles that Update passes to
    /// FillRow.
    /// </summary>
    private Dictionary<string, string> Arabic = new Dictionary<string, string>()
    {
            { "Take", "ﺬﺧﺃ" },
            { "Hold to move", "ﻚﻳﺮﺤﺘﻠﻟ ﺭﺍﺮﻤﺘﺳﺎﺑ ﻂﻐﺿﺍ" },
            { "Open/Close", "ﻕﻼﻏﺍ/ﺢﺘﻓ" },
            { "Interact/Exit", "ﺝﻭﺮﺧ/ﻞﻋﺎﻔﺗ" },
            { "Change Price", "ﺮﻌﺴﻟﺍ ﺮﻴﻐﺗ" },
            { "Sell", "ﻊﻴﺑ" },
            { "On/Off", "ﺀﺎﻔﻃﺍ/ﻞﻴﻐﺸﺗ" },
            { "Build", "ﺀﺎﻨﺑ" },
            { "Cancel", "ﺀﺎﻐﻟﺇ" },
            { "Rotate", "ﺮﻳﻭﺪﺗ" },
            { "Fill Shelf", "ﻑﺮﻟﺍ ﺔﺌﺒﻌﺗ" },
            { "Fill Cardboard", "ﺔﻧﻮﺗﺮﻜﻟﺍ ﺔﺌﺒﻌﺗ" },
            { "Drop", "ﻲﻣﺭ" },
            { "Close", "ﻕﻼﻏﺍ" },
            { "Open", "ﺢﺘﻓ" },
            { "Hold to Sell", "ﻊﻴﺒﻠﻟ ﺭﺍﺮﻤﺘﺳﺎﺑ ﻂﻐﺿﺍ" },
            { "Check Vending Machine", "ﻊﻴﺒﻟﺍ ﺔﻨﻴﻛﺎﻣ ﻦﻣ ﻖﻘﺤﺘﻟﺍ" },
            { "Add to cart in the computer", "ﺮﺗﻮﻴﺒﻤﻜﻟﺍ ﻲﻓ ﻕﻮﺴﺘﻟﺍ ﺔﻠﺳ ﻰﻟﺇ ﺔﻓﺎﺿﺇ" },
            { "Clear Icon", "ﺔﻧﻮﻘﻳﻷﺍ ﻑﺬﺣ" },
            { "Use", "ﻡﺍﺪﺨﺘﺳﺍ" },
            { "Exit", "ﺝﻭﺮﺧ" }
     };
    /// <summary>
    /// English maps each title to itself, so an English locale shows exactly the string Update
    /// passed in.
    /// </summary>
    private Dictionary<string, string> English = new Dictionary<string, string>()
    {
        { "Take", "Take" },
        { "Hold to move", "Hold to move" },
        { "Open/Close", "Open/Close" },
        { "Interact/Exit", "Interact/Exit" },
        { "Change Price", "Change Price" },
        { "Sell", "Sell" },
        { "On/Off", "On/Off" },
        { "Build", "Build" },
        { "Cancel", "Cancel" },
        { "Rotate", "Rotate" },
        { "Fill Shelf", "Fill Shelf" },
        { "Fill Cardboard", "Fill Cardboard" },
        { "Drop", "Drop" },
        { "Close", "Close" },
        { "Open", "Open" },
        { "Hold to Sell", "Hold to Sell" },
        { "Check Vending Machine", "Check Vending Machine" },
        { "Add to cart in the computer", "Add to cart in the computer" },
        { "Clear Icon", "Clear Icon" },
        { "Use", "Use" },
        { "Exit", "Exit" }
    };
    /// <summary>
    /// Chinese, like the tables after it, is picked in FillRow when the locale string contains the
    /// language name. A title missing from the chosen table falls back to the English key through
    /// FillRow's catch.
    /// </summary>
    private Dictionary<string, string> Chinese = new Dictionary<string, string>()
    {
        { "Take", "拿" },
        { "Hold to move", "按住移动" },
        { "Open/Close", "打开/关闭" },
        { "Interact/Exit", "互动/退出" },
        { "Change Price", "更改价格" },
        { "Sell", "出售" },
        { "On/Off", "开/关" },
        { "Build", "建造" },
        { "Cancel", "取消" },
        { "Rotate", "旋转" },
        { "Fill Shelf", "填满货架" },
        { "Fill Cardboard", "填满纸箱" },
        { "Drop", "丢下" },
        { "Close", "关闭" },
        { "Open", "打开" },
        { "Hold to Sell", "按住出售" },
        { "Check Vending Machine", "检查自动售货机" },
        { "Add to cart in the computer", "在电脑上添加到购物车" },
        { "Clear Icon", "清除图标" },
        { "Use", "使用" },
        { "Exit", "退出" }
    };
    private Dictionary<string, string> Dutch = new Dictionary<string, string>()
    {
        { "Take", "Neem" },
        { "Hold to move", "Houd vast om te verplaatsen" },
        { "Open/Close", "Open/Sluit" },
        { "Interact/Exit", "Interactie/Afsluiten" },
        { "Change Price", "Prijs wijzigen" },
        { "Sell", "Verkopen" },
        { "On/Off", "Aan/Uit" },
        { "Build", "Bouwen" },
        { "Cancel", "Annuleren" },
        { "Rotate", "Draaien" },
        { "Fill Shelf", "Vul plank" },
        { "Fill Cardboard", "Vul karton" },
        { "Drop", "Laten vallen" },
        { "Close", "Sluiten" },
        { "Open", "Openen" },
        { "Hold to Sell", "Houd vast om te verkopen" },
        { "Check Vending Machine", "Automaat controleren" },
        { "Add to cart in the computer", "Voeg toe aan winkelwagen op de computer" },
        { "Clear Icon", "Wis pictogram" },
        { "Use", "Gebruik" },
        { "Exit", "Afsluiten" }
    };
    private Dictionary<string, string> French = new Dictionary<string, string>()
    {
        { "Take", "Prendre" },
        { "Hold to move", "Maintenir pour déplacer" },
        { "Open/Close", "Ouvrir/Fermer" },
        { "Interact/Exit", "Interagir/Quitter" },
        { "Change Price", "Changer le prix" },
        { "Sell", "Vendre" },
        { "On/Off", "Allumer/Éteindre" },
        { "Build", "Construire" },
        { "Cancel", "Annuler" },
        { "Rotate", "Faire pivoter" },
        { "Fill Shelf", "Remplir l'étagère" },
        { "Fill Cardboard", "Remplir le carton" },
        { "Drop", "Lâcher" },
        { "Close", "Fermer" },
        { "Open", "Ouvrir" },
        { "Hold to Sell", "Maintenir pour vendre" },
        { "Check Vending Machine", "Vérifier le distributeur automatique" },
        { "Add to cart in the computer", "Ajouter au panier sur l'ordinateur" },
        { "Clear Icon", "Icône Effacer" },
        { "Use", "Utiliser" },
        { "Exit", "Sortie" }
    };
    private Dictionary<string, string> German = new Dictionary<string, string>()
    {
        { "Take", "Nehmen" },
        { "Hold to move", "Zum Bewegen halten" },
        { "Open/Close", "Öffnen/Schließen" },
        { "Interact/Exit", "Interagieren/Beenden" },
        { "Change Price", "Preis ändern" },
        { "Sell", "Verkaufen" },
        { "On/Off", "Ein/Aus" },
        { "Build", "Bauen" },
        { "Cancel", "Abbrechen" },
        { "Rotate", "Drehen" },
        { "Fill Shelf", "Regal füllen" },
        { "Fill Cardboard", "Karton füllen" },
        { "Drop", "Fallen lassen" },
        { "Close", "Schließen" },
        { "Open", "Öffnen" },
        { "Hold to Sell", "Zum Verkaufen halten" },
        { "Check Vending Machine", "Verkaufsautomat überprüfen" },
        { "Add to cart in the computer", "Zum Warenkorb auf dem Computer hinzufügen" },
        { "Clear Icon", "Löschen-Symbol" },
        { "Use", "Benutzen" },
        { "Exit", "Ausgang" }
    };
    private Dictionary<string, string> Italian = new Dictionary<string, string>()
    {
        { "Take", "Prendere" },
        { "Hold to move", "Tenere premuto per spostare" },
        { "Open/Close", "Aprire/Chiudere" },
        { "Interact/Exit", "Interagire/Uscire" },
        { "Change Price", "Cambiare il prezzo" },
        { "Sell", "Vendere" },
        { "On/Off", "Accendi/Spegni" },
        { "Build", "Costruire" },
        { "Cancel", "Annulla" },
        { "Rotate", "Ruotare" },
        { "Fill Shelf", "Riempire lo scaffale" },
        { "Fill Cardboard", "Riempire il cartone" },
        { "Drop", "Lasciare" },
        { "Close", "Chiudere" },
        { "Open", "Aprire" },
        { "Hold to Sell", "Tenere premuto per vendere" },
        { "Check Vending Machine", "Controllare il distributore automatico" },
        { "Add to cart in the computer", "Aggiungi al carrello nel computer" },
        { "Clear Icon", "Icona Cancella" },
        { "Use", "Usa" },
        { "Exit", "Esci" }
    };
    private Dictionary<string, string> Japanese = new Dictionary<string, string>()
    {
        { "Take", "取る" },
        { "Hold to move", "押して移動" },
        { "Open/Close", "開く/閉じる" },
        { "Interact/Exit", "操作/終了" },
        { "Change Price", "価格を変更" },
        { "Sell", "販売" },
        { "On/Off", "オン/オフ" },
        { "Build", "建設" },
        { "Cancel", "キャンセル" },
        { "Rotate", "回転" },
        { "Fill Shelf", "棚を満たす" },
        { "Fill Cardboard", "段ボールを満たす" },
        { "Drop", "ドロップ" },
        { "Close", "閉じる" },
        { "Open", "開く" },
        { "Hold to Sell", "押して販売" },
        { "Check Vending Machine", "自動販売機をチェックする" },
        { "Add to cart in the computer", "コンピューターでカートに追加する" },
        { "Clear Icon", "クリアアイコン" },
        { "Use", "使用する" },
        { "Exit", "出口" }
    };
    private Dictionary<string, string> Korean = new Dictionary<string, string>()
    {
      { "Take", "가져가다" },
      { "Hold to move", "길게 눌러 이동" },
      { "Open/Close", "열기/닫기" },
      { "Interact/Exit", "상호작용/종료" },
      { "Change Price", "가격 변경" },
      { "Sell", "판매" },
      { "On/Off", "켜기/끄기" },
      { "Build", "건설" },
      { "Cancel", "취소" },
      { "Rotate", "회전" },
      { "Fill Shelf", "선반 채우기" },
      { "Fill Cardboard", "종이 상자 채우기" },
      { "Drop", "버리기" },
      { "Close", "닫기" },
      { "Open", "열기" },
      { "Hold to Sell", "길게 눌러 판매" },
      { "Check Vending Machine", "자판기 확인" },
      { "Add to cart in the computer", "컴퓨터에서 장바구니에 추가하기" },
      { "Clear Icon", "지우기 아이콘" },
      { "Use", "사용" },
      { "Exit", "출구" }
    };
    private Dictionary<string, string> Portuguese = new Dictionary<string, string>()
    {
      { "Take", "Pegar" },
      { "Hold to move", "Segure para mover" },
      { "Open/Close", "Abrir/Fechar" },
      { "Interact/Exit", "Interagir/Sair" },
      { "Change Price", "Alterar preço" },
      { "Sell", "Vender" },
      { "On/Off", "Ligar/Desligar" },
      { "Build", "Construir" },
      { "Cancel", "Cancelar" },
      { "Rotate", "Girar" },
      { "Fill Shelf", "Encher prateleira" },
      { "Fill Cardboard", "Encher caixa de papelão" },
      { "Drop", "Soltar" },
      { "Close", "Fechar" },
      { "Open", "Abrir" },
      { "Hold to Sell", "Segure para vender" },
      { "Check Vending Machine", "Verificar a máquina de venda" },
      { "Add to cart in the computer", "Adicionar ao carrinho no computador" },
      { "Clear Icon", "Ícone Limpar" },
      { "Use", "Usar" },
      { "Exit", "Saída" }
    };
    private Dictionary<string, string> Russian = new Dictionary<string, string>()
    {
    { "Take", "Взять" },
    { "Hold to move", "Удерживать для перемещения" },
    { "Open/Close", "Открыть/Закрыть" },
    { "Interact/Exit", "Взаимодействие/Выйти" },
    { "Change Price", "Изменить цену" },
    { "Sell", "Продать" },
    { "On/Off", "Вкл/Выкл" },
    { "Build", "Построить" },
    { "Cancel", "Отмена" },
    { "Rotate", "Повернуть" },
    { "Fill Shelf", "Заполнить полку" },
    { "Fill Cardboard", "Заполнить коробку" },
    { "Drop", "Уронить" },
    { "Close", "Закрыть" },
    { "Open", "Открыть" },
    { "Hold to Sell", "Удерживать для продажи" },
    { "Check Vending Machine", "Проверить торговый автомат" },
    { "Add to cart in the computer", "Добавить в корзину на компьютере" },
    { "Clear Icon", "Иконка очистки" },
    { "Use", "Использовать" },
    { "Exit", "Выход" }
        };
    private Dictionary<string, string> Spanish = new Dictionary<string, string>()
    {
        { "Take", "Tomar" },
        { "Hold to move", "Mantener para mover" },
        { "Open/Close", "Abrir/Cerrar" },
        { "Interact/Exit", "Interactuar/Salir" },
        { "Change Price", "Cambiar precio" },
        { "Sell", "Vender" },
        { "On/Off", "Encender/Apagar" },
        { "Build", "Construir" },
        { "Cancel", "Cancelar" },
        { "Rotate", "Girar" },
        { "Fill Shelf", "Llenar estante" },
        { "Fill Cardboard", "Llenar cartón" },
        { "Drop", "Soltar" },
        { "Close", "Cerrar" },
        { "Open", "Abrir" },
        { "Hold to Sell", "Mantener presionado para vender" },
        { "Check Vending Machine", "Revisar la máquina expendedora" },
        { "Add to cart in the computer", "Añadir al carrito en el ordenador" },
        { "Clear Icon", "Icono Borrar" },
        { "Use", "Usar" },
        { "Exit", "Salida" }
    };
    /// <summary>
    /// Turkish is the last named check in FillRow; any locale not matched by then gets the Arabic
    /// table.
    /// </summary>
    private Dictionary<string, string> Turkish = new Dictionary<string, string>()
    {
        { "Take", "Almak" },
        { "Hold to move", "Taşımak için basılı tut" },
        { "Open/Close", "Aç/Kapat" },
        { "Interact/Exit", "Etkileşim/Çıkış" },
        { "Change Price", "Fiyatı Değiştir" },
        { "Sell", "Sat" },
        { "On/Off", "Aç/Kapat" },
        { "Build", "İnşa et" },
        { "Cancel", "İptal" },
        { "Rotate", "Döndür" },
        { "Fill Shelf", "Rafı Doldur" },
        { "Fill Cardboard", "Karton Doldur" },
        { "Drop", "Bırak" },
        { "Close", "Kapat" },
        { "Open", "Aç" },
        { "Hold to Sell", "Satmak için basılı tut" },
        { "Check Vending Machine", "Otomatı kontrol et" },
        { "Add to cart in the computer", "Bilgisayarda sepete ekle" },
        { "Clear Icon", "Temizle İkonu" },
        { "Use", "Kullan" },
        { "Exit", "Çıkış" }
    };
    /// <summary>
    /// Runs once per frame and rebuilds the hint rows. Branch order matters. The held object is
    /// checked first, then the raycast target. Inside the raycast branch, the ItemsBox tag and then
    /// the movable-decoration layers are tested before the other tags, so a tagged object on a
    /// movable layer shows the move hint instead of its own tag hint.
    /// </summary>
    private void Update()
    {
        // With something in hand, the hints describe what can be done with the held object. If
        // that object is on none of the four layers tested below, no row is changed this frame and
        // the rows keep what they last showed.
        if (PlayerBody.instance.HandsFull())
        {
            // Both movable-decoration layers, sellable or not, get the same placement hints.
            if (PlayerBody.instance.theObjectInHands.layer == LayerMask.NameToLayer("MovableDecoration") || PlayerBody.instance.theObjectInHands.layer == LayerMask.NameToLayer("MovableDecorationCantSell"))
            {
                // Slots 0 to 2 take left click, right click and wheel in that order; the slot
                // number is the row's index in PlayerUI.instance.rows.
                FillRow(MouseL_Button_Icon, "Build", 0);
                FillRow(MouseR_Button_Icon, "Cancel", 1);
                FillRow(MouseWheel_Button_Icon, "Rotate", 2);

                // Slot 3 is hidden so that a fourth hint set on an earlier frame, such as an open
                // box's Close, does not stay on screen.
                ClearRow(3);

                // Returning here skips the raycast, so while a decoration is being placed, the
                // object under the crosshair never changes the hints.
                return;
            }
            else if (PlayerBody.instance.theObjectInHands.layer == LayerMask.NameToLayer("CenterCollectibleItem") || PlayerBody.instance.theObjectInHands.layer == LayerMask.NameToLayer("RightCollectibleItem"))
            {
                // Boxes are told apart from other collectibles by tag. Their hints depend on the
                // CardboardScript isOpen flag, so the held box needs that component for
                // GetComponent to return it.
                if (PlayerBody.instance.theObjectInHands.transform.CompareTag("ItemsBox"))
                {
                    // An open box uses all four slots: fill shelf, fill box, drop and close. A
                    // closed box offers only drop and open, in slots 0 and 1.
                    if (PlayerBody.instance.theObjectInHands.transform.GetComponent<CardboardScript>().isOpen)
                    {
                        FillRow(MouseL_Button_Icon, "Fill Shelf", 0);
                        FillRow(MouseR_Button_Icon, "Fill Cardboard", 1);
                        FillRow(F_Button_Icon, "Drop", 2);
                        FillRow(R_Button_Icon, "Close", 3);
                    }
                    else
                    {
                        FillRow(F_Button_Icon, "Drop", 0);
                        FillRow(R_Button_Icon, "Open", 1);

                        ClearRow(2);
                        ClearRow(3);
                    }
                }
                else if (PlayerBody.instance.theObjectInHands.transform.CompareTag("ToSellObjects"))
                {
                    FillRow(E_Button_Icon, "Hold to Sell", 0);
                    FillRow(F_Button_Icon, "Drop", 1);

                    ClearRow(2);
                    ClearRow(3);
                }
                else
                {
                    // Any other collectible in hand shows no hints at all.
                    ClearRow(0);
                    ClearRow(1);
                    ClearRow(2);
                    ClearRow(3);
                }
                // This return keeps the raycast from running while a collectible is held.
                return;
            }
        }
        else
        {
            // With empty hands, the ray starts at the camera and follows its forward axis, so the
            // hints track whatever is centred in view.
            start = PlayerBody.instance.playerCamera.transform.position;
            direction = PlayerBody.instance.playerCamera.transform.forward;

            // The cast length comes from PlayerBody.GetRaycastDistance. A miss skips this block
            // and falls through to the code after it, which hides all four rows.
            if (Physics.Raycast(start, direction, out hit, PlayerBody.instance.GetRaycastDistance()))
            {
                // ItemsBox is checked before any layer test, so a box offers Take even if it sits
                // on a movable-decoration layer.
                if (hit.transform.CompareTag("ItemsBox"))
                {
                    FillRow(E_Button_Icon, "Take", 0);

                    ClearRow(1);
                    ClearRow(2);
                    ClearRow(3);
                    return;
                }
                else if (hit.transform.gameObject.layer == LayerMask.NameToLayer("MovableDecoration") || hit.transform.gameObject.layer == LayerMask.NameToLayer("MovableDecorationCantSell"))
                {
                    // Only a vending machine gets the extra check hint on R. Any other movable
                    // decoration leaves this block without returning and is handled by the layer
                    // test just below.
                    if (hit.transform.CompareTag("VendingMachine"))
                    {
                        FillRow(E_Button_Icon, "Hold to move", 0);
                        FillRow(R_Button_Icon, "Check Vending Machine", 1);

                        ClearRow(2);
                        ClearRow(3);
                        return;
                    }
                }

                // This layer test comes before every tag test below, so an object on a movable
                // layer shows only the move hint whatever its tag. For example, a Door on
                // MovableDecoration reads Hold to move, not Open/Close.
                if (hit.transform.gameObject.layer == LayerMask.NameToLayer("MovableDecoration") || hit.transform.gameObject.layer == LayerMask.NameToLayer("MovableDecorationCantSell"))
                {
                    FillRow(E_Button_Icon, "Hold to move", 0);

                    ClearRow(1);
                    ClearRow(2);
                    ClearRow(3);
                }
                else if (hit.transform.CompareTag("Door"))
                {
                    // Door and OpenCloseStoreBanner pass the same Open/Close title, so both show
                    // the same translated text.
                    FillRow(E_Button_Icon, "Open/Close", 0);

                    ClearRow(1);
                    ClearRow(2);
                    ClearRow(3);
                }
                else if (hit.transform.CompareTag("SwitchLight"))
                {
                    FillRow(E_Button_Icon, "On/Off", 0);

                    ClearRow(1);
                    ClearRow(2);
                    ClearRow(3);
                }
                else if (hit.transform.CompareTag("Computer"))
                {
                    FillRow(E_Button_Icon, "Interact/Exit", 0);

                    ClearRow(1);
                    ClearRow(2);
                    ClearRow(3);
                }
                else if (hit.transform.CompareTag("PriceBanner"))
                {
                    FillRow(E_Button_Icon, "Change Price", 0);

                    ClearRow(1);
                    ClearRow(2);
                    ClearRow(3);
                }
                else if (hit.transform.CompareTag("AccountingOnTable"))
                {
                    FillRow(E_Button_Icon, "Sell", 0);

                    ClearRow(1);
                    ClearRow(2);
                    ClearRow(3);
                }
                else if (hit.transform.CompareTag("OpenCloseStoreBanner"))
                {
                    FillRow(E_Button_Icon, "Open/Close", 0);

                    ClearRow(1);
                    ClearRow(2);
                    ClearRow(3);
                }
                else if (hit.transform.CompareTag("ToSellObjects"))
                {
                    FillRow(E_Button_Icon, "Take", 0);

                    ClearRow(1);
                    ClearRow(2);
                    ClearRow(3);
                }
                else if (hit.transform.CompareTag("Bed"))
                {
                    // Save is not a key in any of the language tables, so the lookup in FillRow
                    // throws and its catch shows the raw title Save whatever the locale.
                    FillRow(E_Button_Icon, "Save", 0);

                    ClearRow(1);
                    ClearRow(2);
                    ClearRow(3);
                }
                else if (hit.transform.CompareTag("ImgBanner"))
                {
                    // The image banner is the only raycast target whose first hint uses the left
                    // mouse button instead of E.
                    FillRow(MouseL_Button_Icon, "Add to cart in the computer", 0);
                    FillRow(R_Button_Icon, "Clear Icon", 1);

                    ClearRow(2);
                    ClearRow(3);
                }
                else if (hit.transform.CompareTag("Trash"))
                {
                    FillRow(E_Button_Icon, "Drop", 0);

                    ClearRow(1);
                    ClearRow(2);
                    ClearRow(3);
                }
                else if (hit.transform.CompareTag("HandTruck"))
                {
                    FillRow(E_Button_Icon, "Use", 0);
                    FillRow(F_Button_Icon, "Exit", 1);

                    ClearRow(2);
                    ClearRow(3);
                }
                else
                {
                    // A hit on an object with no recognised tag or layer hides every row.
                    ClearRow(0);
                    ClearRow(1);
                    ClearRow(2);
                    ClearRow(3);
                }
                // Returning after any hit means the clearing below runs only when the ray hits
                // nothing.
                return;
            }
            // Nothing within range, so all four rows are hidden.
            ClearRow(0);
            ClearRow(1);
            ClearRow(2);
            ClearRow(3);
        }
    }

    /// <summary>
    /// Translates title for the current locale, then writes the text and icon into row index of
    /// PlayerUI and shows it. Callers pass 0 to 3, so PlayerUI.instance.rows must hold at least
    /// four entries, each with a NotationRightBottomRow component.
    /// </summary>
    void FillRow(Sprite icon, string title, int index)
    {
        // Starts empty, but every branch of the try and the catch assigns it before it reaches the
        // UI.
        string text = "";
        // The whole lookup sits in one try. Any exception, such as a title missing from the chosen
        // table, ends in the catch and shows the untranslated title.
        try
        {
            // Languages are matched by substring of the selected locale's string form, in a fixed
            // order where the first match wins. A locale whose string contains none of the twelve
            // names checked below gets the Arabic table.
            if(LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("English"))
            {
                text = English[title];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Italian"))
            {
                text = Italian[title];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Dutch"))
            {
                text = Dutch[title];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("French"))
            {
                text = French[title];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("German"))
            {
                text = German[title];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Japanese"))
            {
                text = Japanese[title];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Korean"))
            {
                text = Korean[title];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Portuguese"))
            {
                text = Portuguese[title];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Russian"))
            {
                text = Russian[title];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Chinese"))
            {
                text = Chinese[title];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Spanish"))
            {
                text = Spanish[title];
            }
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Turkish"))
            {
                text = Turkish[title];
            }
            else
            {
                // Reached by every unmatched locale, not only one named Arabic.
                text = Arabic[title];
            }
        }
        catch 
        {
            // Falling back to the English title keeps the row readable when a lookup fails; for
            // example, title Save yields Save.
            text = title;
        }
        // Text and sprite are written into the row's NotationRightBottomRow component. These lines
        // are outside the try, so an index beyond rows or a missing component is not caught here.
        PlayerUI.instance.rows[index].GetComponent<NotationRightBottomRow>().title.text = text;
        PlayerUI.instance.rows[index].GetComponent<NotationRightBottomRow>().icon.sprite = icon;
        // Activation comes last and runs on every frame the hint stays; in Unity, SetActive(true)
        // on an already active object leaves it unchanged.
        PlayerUI.instance.rows[index].gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides row index without touching its text or icon; the next FillRow on that slot overwrites
    /// both.
    /// </summary>
    void ClearRow(int index)
    {
        PlayerUI.instance.rows[index].gameObject.SetActive(false);
    }
}
