/*
 * Shows short localized pop-up messages in the player HUD, one at a time. Callers pass an English
 * message key to RunToast on the static instance. If no toast is showing, a coroutine looks the
 * key up in the table for the selected locale and writes the result into a text component under
 * PlayerUI.instance.toastObject. It then scales that object up with a tween, plays the optional
 * sound, waits, and scales it back down. The isRun flag is the only state RunToast and the
 * coroutine share, and it makes requests that arrive during a toast get dropped rather than
 * queued.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Localization.Settings;

/// <summary>
/// Scene-level singleton that owns all toast text and timing. Other scripts reach it through the
/// static instance once Start has run, and the toast visuals themselves live on
/// PlayerUI.instance.toastObject rather than on this object.
/// </summary>
public class ToastManager : MonoBehaviour
{
    /// <summary>
    /// Optional sound for each toast. Start and RunT both check it for null, so a manager with no
    /// source still shows toasts, just silently.
    /// </summary>
    public AudioSource audioSource;
    /// <summary>
    /// True from the moment RunToast accepts a message until 0.3 seconds after the shrink tween
    /// starts. While it is true, further RunToast calls return without effect. Only RunToast sets
    /// it, and only the end of RunT clears it.
    /// </summary>
    private bool isRun = false;

    /// <summary>
    /// Arabic table, used by FillToast as the fallback for any locale whose string matches none of
    /// the language names it tests. Like every table here, it is keyed by the English message a
    /// caller passes in, and a key absent from the chosen table makes the lookup throw so FillToast
    /// shows the raw key instead. The collection initializer calls Add, so a repeated key would
    /// throw when the component is constructed.
    /// </summary>
    Dictionary<string, string> ToastArabic = new Dictionary<string, string>()
    {

        {"This item cannot be placed here","هذا العنصر لا يمكن وضعه هنا!"},//This item cannot be placed here
        {"The shelf is full","الرف مكتمل!"},
        {"You already have a Cash Bag","بالفعل قد أخذت كيس النقود!"},//You already have a Cash Bag
        {"It will be available in next updates","سيكون متاحا في التحديثات القادمة"},
        {"Not enough money","النقود غير كافية"},//Not enough money
        {"Shelves must be emptied before selling","يجب إفراغ الرف قبل البيع"},//You must empty the shelves before selling it

        {"The daily amount has been paid to the cashier","تم دفع المبلغ اليومي للصراف"},
        {"The cashier has been dismissed due to the lack of the daily amount","تم إقالة الصراف بسبب نقص المبلغ اليومي"},

        {"The daily amount has been paid to the restocker","تم دفع المبلغ اليومي لمندوب التوزيع"},
        {"The restocker has been dismissed due to the lack of the daily amount","تم إقالة مندوب التوزيع بسبب نقص المبلغ اليومي"},

        {"The daily amount has been paid to the storage manager","تم دفع المبلغ اليومي لمدير التخزين"},
        {"The storage manager has been dismissed due to the lack of the daily amount","تم إقالة مدير التخزين بسبب نقص المبلغ اليومي"},

        {"The daily subscription fee for the small Ad has been paid","تم دفع رسوم الاشتراك اليومية للإعلان الصغير"},
        {"The daily subscription fee for the big Ad has been paid","تم دفع رسوم الاشتراك اليومية للإعلان الكبير"},

         {"The subscription for the small Ad has been canceled due to the lack of the daily subscription amount","تم إلغاء الاشتراك للإعلان الصغير بسبب نقص المبلغ اليومي للإشتراك"},
        {"The subscription for the big Ad has been canceled due to the lack of the daily subscription amount","تم إلغاء الاشتراك للإعلان الكبير بسبب نقص المبلغ اليومي للإشتراك"},
    };
    /// <summary>
    /// Chosen when the locale string contains "English". Values mostly repeat the key, some with an
    /// exclamation mark added; for example, "The shelf is full" becomes "The shelf is full!". A
    /// message with no entry here still shows, through the catch in FillToast, but as the bare key.
    /// </summary>
    Dictionary<string, string> ToastEnglish = new Dictionary<string, string>()
    {
        {"This item cannot be placed here","This item cannot be placed here!"},//This item cannot be placed here
        {"The shelf is full","The shelf is full!"},
        {"You already have a Cash Bag","You already have a Cash Bag!"},//You already have a Cash Bag
        {"It will be available in next updates","It will be available in next updates"},
        {"Not enough money","Not enough money"},//Not enough money
        {"Shelves must be emptied before selling","Shelves must be emptied before selling"},//You must empty the shelves before selling it

        {"The daily amount has been paid to the cashier","The daily amount has been paid to the cashier"},
        {"The cashier has been dismissed due to the lack of the daily amount","The cashier has been dismissed due to the lack of the daily amount"},

        {"The daily amount has been paid to the restocker","The daily amount has been paid to the restocker"},
        {"The restocker has been dismissed due to the lack of the daily amount","The restocker has been dismissed due to the lack of the daily amount"},

        {"The daily amount has been paid to the storage manager","The daily amount has been paid to the storage manager"},
        {"The storage manager has been dismissed due to the lack of the daily amount","The storage manager has been dismissed due to the lack of the daily amount"},

        {"The daily subscription fee for the small Ad has been paid","The daily subscription fee for the small Ad has been paid"},
        {"The daily subscription fee for the big Ad has been paid","The daily subscription fee for the big Ad has been paid"},

         {"The subscription for the small Ad has been canceled due to the lack of the daily subscription amount","The subscription for the small Ad has been canceled due to the lack of the daily subscription amount"},
        {"The subscription for the big Ad has been canceled due to the lack of the daily subscription amount","The subscription for the big Ad has been canceled due to the lack of the daily subscription amount"},

    };
    /// <summary>
    /// Chosen when the locale string contains "French". It is the fourth test, after English,
    /// Italian and Dutch.
    /// </summary>
    private Dictionary<string, string> ToastFrench = new Dictionary<string, string>()
    {
        {"This item cannot be placed here","Cet article ne peut pas être placé ici!"},//This item cannot be placed here
        {"The shelf is full","L'étagère est pleine!"},
        {"You already have a Cash Bag","Vous avez déjà un sac d'argent!"},//You already have a Cash Bag
        {"It will be available in next updates","Il sera disponible dans les prochaines mises à jour"},
        {"Not enough money","Pas assez d'argent"},//Not enough money
        {"Shelves must be emptied before selling","Les étagères doivent être vidées avant la vente"},//You must empty the shelves before selling it

        {"The daily amount has been paid to the cashier","Le montant quotidien a été payé à la caissière"},
        {"The cashier has been dismissed due to the lack of the daily amount","La caissière a été renvoyée en raison du manque du montant quotidien"},

        {"The daily amount has been paid to the restocker","Le montant quotidien a été payé au réapprovisionneur"},
        {"The restocker has been dismissed due to the lack of the daily amount","Le réapprovisionneur a été renvoyé en raison du manque du montant quotidien"},

        {"The daily amount has been paid to the storage manager","Le montant quotidien a été payé au gestionnaire de stockage"},
        {"The storage manager has been dismissed due to the lack of the daily amount","Le gestionnaire de stockage a été licencié en raison du manque du montant quotidien"},

        {"The daily subscription fee for the small Ad has been paid","Les frais d'abonnement quotidien pour la petite annonce ont été payés"},
        {"The daily subscription fee for the big Ad has been paid","Les frais d'abonnement quotidien pour la grande annonce ont été payés"},

         {"The subscription for the small Ad has been canceled due to the lack of the daily subscription amount","L'abonnement pour la petite annonce a été annulé en raison du manque du montant de l'abonnement quotidien"},
        {"The subscription for the big Ad has been canceled due to the lack of the daily subscription amount","L'abonnement pour la grande annonce a été annulé en raison du manque du montant de l'abonnement quotidien"},
    };
    /// <summary>
    /// Chosen when the locale string contains "German", the fifth test in FillToast.
    /// </summary>
    private Dictionary<string, string> ToastGerman = new Dictionary<string, string>()
    {
        {"This item cannot be placed here","Dieser Artikel kann hier nicht platziert werden!"},//This item cannot be placed here
        {"The shelf is full","Das Regal ist voll!"},
        {"You already have a Cash Bag","Sie haben bereits eine Geldtasche!"},//You already have a Cash Bag
        {"It will be available in next updates","Es wird in den nächsten Updates verfügbar sein"},
        {"Not enough money","Nicht genug Geld"},//Not enough money
        {"Shelves must be emptied before selling","Die Regale müssen vor dem Verkauf geleert werden"},//You must empty the shelves before selling it

        {"The daily amount has been paid to the cashier","Der tägliche Betrag wurde an die Kassiererin gezahlt"},
        {"The cashier has been dismissed due to the lack of the daily amount","Der Kassierer wurde aufgrund des fehlenden täglichen Betrags entlassen"},

        {"The daily amount has been paid to the restocker","Der tägliche Betrag wurde dem Auffüller bezahlt"},
        {"The restocker has been dismissed due to the lack of the daily amount","Der Auffüller wurde aufgrund des Fehlens des täglichen Betrags entlassen"},

        {"The daily amount has been paid to the storage manager","Der tägliche Betrag wurde an den Lagerverwalter gezahlt"},
        {"The storage manager has been dismissed due to the lack of the daily amount","Der Lagerverwalter wurde wegen des fehlenden täglichen Betrags entlassen"},

        {"The daily subscription fee for the small Ad has been paid","Die tägliche Abonnementgebühr für die kleine Anzeige wurde bezahlt"},
        {"The daily subscription fee for the big Ad has been paid","Die tägliche Abonnementgebühr für die große Anzeige wurde bezahlt"},

         {"The subscription for the small Ad has been canceled due to the lack of the daily subscription amount","Das Abonnement für die kleine Anzeige wurde wegen des Fehlens des täglichen Abonnementbetrags storniert"},
        {"The subscription for the big Ad has been canceled due to the lack of the daily subscription amount","Das Abonnement für die große Anzeige wurde wegen des Fehlens des täglichen Abonnementbetrags storniert"},
    };
     /// <summary>
     /// Chosen when the locale string contains "Russian", the ninth test. A message added to the
     /// game needs a matching key here, or Russian players see the English key.
     /// </summary>
     private Dictionary<string, string> ToastRussian = new Dictionary<string, string>() 
    {
        {"This item cannot be placed here","Этот предмет нельзя разместить здесь!"}, // This item cannot be placed here
        {"The shelf is full","Полка полна!"}, // The shelf is full
        {"You already have a Cash Bag","У вас уже есть денежный мешок!"}, // You already have a Cash Bag
        {"It will be available in next updates","Это будет доступно в следующих обновлениях"},
        {"Not enough money","Недостаточно денег"}, // Not enough money
        {"Shelves must be emptied before selling","Полки должны быть опустошены перед продажей"}, // You must empty the shelves before selling it

        {"The daily amount has been paid to the cashier","Ежедневная сумма была выплачена кассиру"},
        {"The cashier has been dismissed due to the lack of the daily amount","Кассир был уволен из-за недостатка ежедневной суммы"},

        {"The daily amount has been paid to the restocker","Ежедневная сумма была выплачена пополнителю"},
        {"The restocker has been dismissed due to the lack of the daily amount","Пополнитель был уволен из-за отсутствия ежедневной суммы"},

        {"The daily amount has been paid to the storage manager","Ежедневная сумма выплачена менеджеру по хранению"},
        {"The storage manager has been dismissed due to the lack of the daily amount","Менеджер по хранению был уволен из-за отсутствия ежедневной суммы"},

        {"The daily subscription fee for the small Ad has been paid","Ежедневная плата за подписку на маленькую рекламу оплачена"},
        {"The daily subscription fee for the big Ad has been paid","Ежедневная плата за подписку на большую рекламу оплачена"},

        {"The subscription for the small Ad has been canceled due to the lack of the daily subscription amount","Подписка на маленькую рекламу была отменена из-за нехватки ежедневной суммы подписки"},
        {"The subscription for the big Ad has been canceled due to the lack of the daily subscription amount","Подписка на большую рекламу была отменена из-за нехватки ежедневной суммы подписки"},
    };
/// <summary>
/// Chosen when the locale string contains "Chinese", the tenth test. A single table serves any
/// locale whose string contains that word.
/// </summary>
private Dictionary<string, string> ToastChinese = new Dictionary<string, string>() 
    {
        {"This item cannot be placed here","此物品不能放在这里!"}, // This item cannot be placed here
        {"The shelf is full","货架已满!"}, // The shelf is full
        {"You already have a Cash Bag","你已经有一个现金袋了!"}, // You already have a Cash Bag
        {"It will be available in next updates","它将在下次更新中可用"},
        {"Not enough money","钱不够"}, // Not enough money
        {"Shelves must be emptied before selling","出售前必须清空货架。"}, // You must empty the shelves before selling it

        {"The daily amount has been paid to the cashier","每日金额已支付给收银员"},
        {"The cashier has been dismissed due to the lack of the daily amount","由于缺少每日金额，收银员已被解雇"},

        {"The daily amount has been paid to the restocker","每日金额已支付给补货员。"},
        {"The restocker has been dismissed due to the lack of the daily amount","补货员因缺乏每日金额而被解雇"},

        {"The daily amount has been paid to the storage manager","每日金额已支付给仓库经理"},
        {"The storage manager has been dismissed due to the lack of the daily amount","由于缺少每日金额，仓库经理已被解雇"},

        {"The daily subscription fee for the small Ad has been paid","小广告的每日订阅费用已支付"},
        {"The daily subscription fee for the big Ad has been paid","大广告的每日订阅费用已支付"},

        {"The subscription for the small Ad has been canceled due to the lack of the daily subscription amount","由于缺少每日订阅金额，小广告的订阅已取消"},
        {"The subscription for the big Ad has been canceled due to the lack of the daily subscription amount","由于缺少每日订阅金额，大广告的订阅已取消"},
    };
/// <summary>
/// Chosen when the locale string contains "Dutch", the third test in FillToast.
/// </summary>
private Dictionary<string, string> ToastDutch = new Dictionary<string, string>() 
    {
        {"This item cannot be placed here","Dit item kan hier niet worden geplaatst!"}, // This item cannot be placed here
        {"The shelf is full","De plank is vol!"}, // The shelf is full
        {"You already have a Cash Bag","Je hebt al een geldzak!"}, // You already have a Cash Bag
        {"It will be available in next updates","Het zal beschikbaar zijn in de volgende updates"},
        {"Not enough money","Niet genoeg geld"}, // Not enough money
        {"Shelves must be emptied before selling","De schappen moeten leeg zijn voordat ze verkocht worden"}, // You must empty the shelves before selling it

        {"The daily amount has been paid to the cashier","Het dagelijkse bedrag is betaald aan de kassier"},
        {"The cashier has been dismissed due to the lack of the daily amount","De kassier is ontslagen vanwege het ontbreken van het dagelijkse bedrag"},

        {"The daily amount has been paid to the restocker","Het dagelijkse bedrag is betaald aan de bijvuller"},
        {"The restocker has been dismissed due to the lack of the daily amount","De bijvuller is ontslagen vanwege het ontbreken van het dagelijkse bedrag"},

        {"The daily amount has been paid to the storage manager","Het dagelijkse bedrag is aan de opslagbeheerder betaald"},
        {"The storage manager has been dismissed due to the lack of the daily amount","De opslagbeheerder is ontslagen vanwege het gebrek aan het dagelijkse bedrag"},

        {"The daily subscription fee for the small Ad has been paid","De dagelijkse abonnementsprijs voor de kleine advertentie is betaald"},
        {"The daily subscription fee for the big Ad has been paid","De dagelijkse abonnementsprijs voor de grote advertentie is betaald"},

        {"The subscription for the small Ad has been canceled due to the lack of the daily subscription amount","Het abonnement voor de kleine advertentie is geannuleerd vanwege het ontbreken van het dagelijkse abonnementsbedrag"},
        {"The subscription for the big Ad has been canceled due to the lack of the daily subscription amount","Het abonnement voor de grote advertentie is geannuleerd vanwege het ontbreken van het dagelijkse abonnementsbedrag"},
    };
/// <summary>
/// Chosen when the locale string contains "Italian", the second test, right after English.
/// </summary>
private Dictionary<string, string> ToastItalian = new Dictionary<string, string>() 
    {
        {"This item cannot be placed here","Questo articolo non può essere posizionato qui!"}, // This item cannot be placed here
        {"The shelf is full","Lo scaffale è pieno!"}, // The shelf is full
        {"You already have a Cash Bag","Hai già una borsa di denaro!"}, // You already have a Cash Bag
        {"It will be available in next updates","Sarà disponibile nei prossimi aggiornamenti"},
        {"Not enough money","Non abbastanza soldi"}, // Not enough money
        {"Shelves must be emptied before selling","Gli scaffali devono essere svuotati prima di vendere"}, // You must empty the shelves before selling it

        {"The daily amount has been paid to the cashier","L'importo giornaliero è stato pagato alla cassiera"},
        {"The cashier has been dismissed due to the lack of the daily amount","La cassiera è stata licenziata a causa della mancanza dell'importo giornaliero"},

        {"The daily amount has been paid to the restocker","L'importo giornaliero è stato pagato al rifornitore"},
        {"The restocker has been dismissed due to the lack of the daily amount","Il rifornitore è stato licenziato a causa della mancanza dell'importo giornaliero"},

        {"The daily amount has been paid to the storage manager","L'importo giornaliero è stato pagato al responsabile del magazzino"},
        {"The storage manager has been dismissed due to the lack of the daily amount","Il responsabile del magazzino è stato licenziato a causa della mancanza dell'importo giornaliero"},

        {"The daily subscription fee for the small Ad has been paid","La quota di abbonamento giornaliera per il piccolo annuncio è stata pagata"},
        {"The daily subscription fee for the big Ad has been paid","La quota di abbonamento giornaliera per il grande annuncio è stata pagata"},

        {"The subscription for the small Ad has been canceled due to the lack of the daily subscription amount","L'abbonamento per il piccolo annuncio è stato annullato a causa della mancanza dell'importo dell'abbonamento giornaliero"},
        {"The subscription for the big Ad has been canceled due to the lack of the daily subscription amount","L'abbonamento per il grande annuncio è stato annullato a causa della mancanza dell'importo dell'abbonamento giornaliero"},
    };
/// <summary>
/// Chosen when the locale string contains "Japanese", the sixth test in FillToast.
/// </summary>
private Dictionary<string, string> ToastJapanese = new Dictionary<string, string>() 
    {
        {"This item cannot be placed here","このアイテムはここに置けません!"}, // This item cannot be placed here
        {"The shelf is full","棚がいっぱいです!"}, // The shelf is full
        {"You already have a Cash Bag","既に現金袋を持っています!"}, // You already have a Cash Bag
        {"It will be available in next updates","次のアップデートで利用可能になります"},
        {"Not enough money","お金が足りません"}, // Not enough money
        {"Shelves must be emptied before selling","販売前に棚を空にする必要があります。"}, // You must empty the shelves before selling it

        {"The daily amount has been paid to the cashier","日々の金額がレジ係に支払われました"},
        {"The cashier has been dismissed due to the lack of the daily amount","日々の金額の不足により、レジ係は解雇されました"},

        {"The daily amount has been paid to the restocker","日々の金額が補充員に支払われました。"},
        {"The restocker has been dismissed due to the lack of the daily amount","毎日の金額不足のため、補充員は解雇されました"},

        {"The daily amount has been paid to the storage manager","毎日の金額がストレージマネージャーに支払われました"},
        {"The storage manager has been dismissed due to the lack of the daily amount","毎日の金額が不足しているため、ストレージマネージャーが解雇されました"},

        {"The daily subscription fee for the small Ad has been paid","小さな広告の毎日のサブスクリプション料金が支払われました"},
        {"The daily subscription fee for the big Ad has been paid","大きな広告の毎日のサブスクリプション料金が支払われました"},

        {"The subscription for the small Ad has been canceled due to the lack of the daily subscription amount","小さな広告のサブスクリプションは、毎日のサブスクリプション額が不足しているためキャンセルされました"},
        {"The subscription for the big Ad has been canceled due to the lack of the daily subscription amount","大きな広告のサブスクリプションは、毎日のサブスクリプション額が不足しているためキャンセルされました"},
    };
/// <summary>
/// Chosen when the locale string contains "Korean", the seventh test in FillToast.
/// </summary>
private Dictionary<string, string> ToastKorean = new Dictionary<string, string>() 
    {
        {"This item cannot be placed here","이 항목은 여기에 배치할 수 없습니다!"}, // This item cannot be placed here
        {"The shelf is full","선반이 가득 찼습니다!"}, // The shelf is full
        {"You already have a Cash Bag","이미 현금 가방이 있습니다!"}, // You already have a Cash Bag
        {"It will be available in next updates","다음 업데이트에서 사용 가능합니다"},
        {"Not enough money","돈이 충분하지 않습니다"}, // Not enough money
        {"Shelves must be emptied before selling","판매하기 전에 선반을 비워야 합니다"}, // You must empty the shelves before selling it

        {"The daily amount has been paid to the cashier","일일 금액이 캐셔에게 지급되었습니다"},
        {"The cashier has been dismissed due to the lack of the daily amount","일일 금액 부족으로 인해 캐셔가 해고되었습니다"},

        {"The daily amount has been paid to the restocker","일일 금액이 재고 보충 직원에게 지급되었습니다"},
        {"The restocker has been dismissed due to the lack of the daily amount","매일 금액 부족으로 인해 재고 보충 직원이 해고되었습니다"},

        {"The daily amount has been paid to the storage manager","일일 금액이 저장 관리자에게 지급되었습니다"},
        {"The storage manager has been dismissed due to the lack of the daily amount","일일 금액 부족으로 저장 관리자가 해고되었습니다"},

        {"The daily subscription fee for the small Ad has been paid","작은 광고에 대한 일일 구독 요금이 지불되었습니다"},
        {"The daily subscription fee for the big Ad has been paid","큰 광고에 대한 일일 구독 요금이 지불되었습니다"},

        {"The subscription for the small Ad has been canceled due to the lack of the daily subscription amount","작은 광고의 구독이 일일 구독 금액 부족으로 취소되었습니다"},
        {"The subscription for the big Ad has been canceled due to the lack of the daily subscription amount","큰 광고의 구독이 일일 구독 금액 부족으로 취소되었습니다"},
    };
/// <summary>
/// Chosen when the locale string contains "Portuguese", the eighth test. A single table serves any
/// locale whose string contains that word.
/// </summary>
private Dictionary<string, string> ToastPortuguese = new Dictionary<string, string>() 
    {
        {"This item cannot be placed here","Este item não pode ser colocado aqui!"}, // This item cannot be placed here
        {"The shelf is full","A prateleira está cheia!"}, // The shelf is full
        {"You already have a Cash Bag","Você já tem uma bolsa de dinheiro!"}, // You already have a Cash Bag
        {"It will be available in next updates","Estará disponível nas próximas atualizações"},
        {"Not enough money","Dinheiro insuficiente"}, // Not enough money
        {"Shelves must be emptied before selling","As prateleiras devem estar vazias antes de vender"}, // You must empty the shelves before selling it

        {"The daily amount has been paid to the cashier","O valor diário foi pago ao caixa"},
        {"The cashier has been dismissed due to the lack of the daily amount","O caixa foi demitido devido à falta do valor diário"},

        {"The daily amount has been paid to the restocker","O valor diário foi pago ao repositor"},
        {"The restocker has been dismissed due to the lack of the daily amount","O repositor foi demitido devido à falta do valor diário"},

        {"The daily amount has been paid to the storage manager","O valor diário foi pago ao gerente de armazenamento"},
        {"The storage manager has been dismissed due to the lack of the daily amount","O gerente de armazenamento foi demitido devido à falta do valor diário"},

        {"The daily subscription fee for the small Ad has been paid","A taxa de assinatura diária do pequeno anúncio foi paga"},
        {"The daily subscription fee for the big Ad has been paid","A taxa de assinatura diária do grande anúncio foi paga"},

        {"The subscription for the small Ad has been canceled due to the lack of the daily subscription amount","A assinatura do pequeno anúncio foi cancelada devido à falta do valor da assinatura diária"},
        {"The subscription for the big Ad has been canceled due to the lack of the daily subscription amount","A assinatura do grande anúncio foi cancelada devido à falta do valor da assinatura diária"},
    };
/// <summary>
/// Chosen when the locale string contains "Spanish", the eleventh test. A single table serves any
/// locale whose string contains that word.
/// </summary>
private Dictionary<string, string> ToastSpanish = new Dictionary<string, string>() 
    {
        {"This item cannot be placed here","Este artículo no se puede colocar aquí!"}, // This item cannot be placed here
        {"The shelf is full","El estante está lleno!"}, // The shelf is full
        {"You already have a Cash Bag","Ya tienes una bolsa de dinero!"}, // You already have a Cash Bag
        {"It will be available in next updates","Estará disponible en las próximas actualizaciones"},
        {"Not enough money","No hay suficiente dinero"}, // Not enough money
        {"Shelves must be emptied before selling","Las estanterías deben estar vacías antes de vender"}, // You must empty the shelves before selling it

        {"The daily amount has been paid to the cashier","El monto diario ha sido pagado al cajero"},
        {"The cashier has been dismissed due to the lack of the daily amount","El cajero ha sido despedido debido a la falta del monto diario"},

        {"The daily amount has been paid to the restocker","Se ha pagado la cantidad diaria al reponedor"},
        {"The restocker has been dismissed due to the lack of the daily amount","El reponedor ha sido despedido debido a la falta del monto diario"},

        {"The daily amount has been paid to the storage manager","La cantidad diaria se ha pagado al gerente de almacén"},
        {"The storage manager has been dismissed due to the lack of the daily amount","El gerente de almacén ha sido despedido debido a la falta de la cantidad diaria"},

        {"The daily subscription fee for the small Ad has been paid","La tarifa de suscripción diaria del anuncio pequeño ha sido pagada"},
        {"The daily subscription fee for the big Ad has been paid","La tarifa de suscripción diaria del anuncio grande ha sido pagada"},

        {"The subscription for the small Ad has been canceled due to the lack of the daily subscription amount","La suscripción para el anuncio pequeño ha sido cancelada debido a la falta del monto de la suscripción diaria"},
        {"The subscription for the big Ad has been canceled due to the lack of the daily subscription amount","La suscripción para el anuncio grande ha sido cancelada debido a la falta del monto de la suscripción diaria"},
    };
/// <summary>
/// Chosen when the locale string contains "Turkish", the last named test before the Arabic
/// fallback.
/// </summary>
private Dictionary<string, string> ToastTurkish = new Dictionary<string, string>() 
    {
        {"This item cannot be placed here","Bu öğe buraya yerleştirilemez!"}, // This item cannot be placed here
        {"The shelf is full","Raf dolu!"}, // The shelf is full
        {"You already have a Cash Bag","Zaten bir nakit çantanız var!"}, // You already have a Cash Bag
        {"It will be available in next updates","Sonraki güncellemelerde mevcut olacak"},
        {"Not enough money","Yeterli para yok"}, // Not enough money
        {"Shelves must be emptied before selling","Satıştan önce raflar boşaltılmalıdır"}, // You must empty the shelves before selling it

        {"The daily amount has been paid to the cashier","Günlük miktar, kasaya ödendi"},
        {"The cashier has been dismissed due to the lack of the daily amount","Günlük miktarın eksikliği nedeniyle kasiyer, işten çıkarıldı"},

        {"The daily amount has been paid to the restocker","Günlük miktar, doldurucuya ödendi"},
        {"The restocker has been dismissed due to the lack of the daily amount","Günlük miktar eksikliği nedeniyle doldurucu işten çıkarıldı"},

        {"The daily amount has been paid to the storage manager","Günlük miktar depolama yöneticisine ödendi"},
        {"The storage manager has been dismissed due to the lack of the daily amount","Günlük miktarın eksikliği nedeniyle depolama yöneticisi görevden alındı"},

        {"The daily subscription fee for the small Ad has been paid","Küçük reklam için günlük abonelik ücreti ödendi"},
        {"The daily subscription fee for the big Ad has been paid","Büyük reklam için günlük abonelik ücreti ödendi"},

        {"The subscription for the small Ad has been canceled due to the lack of the daily subscription amount","Küçük reklam için abonelik, günlük abonelik miktarının yetersizliği nedeniyle iptal edildi"},
        {"The subscription for the big Ad has been canceled due to the lack of the daily subscription amount","Büyük reklam için abonelik, günlük abonelik miktarının yetersizliği nedeniyle iptal edildi"},
    };


    /// <summary>
    /// Keeps a single manager: the first one to reach Start claims instance, and later copies
    /// destroy their GameObject. Because instance is assigned here, it stays null until this Start
    /// runs, so calls through instance from code that runs earlier, such as another script's Awake,
    /// find no manager.
    /// </summary>
    void Start()
    {

        // The check runs per component, so the copy whose Start runs first wins, whatever order
        // the objects were placed in.
        if (instance == null)
        {
            instance = this;
            if (audioSource != null)
            {
                // Stopping the source here means no sound plays before the first toast, even if
                // the source was set to play on its own when the scene loaded.
                audioSource.Stop();
            }
            // Scaling to zero hides the toast without deactivating it. Because the object stays
            // active, GetComponentInChildren in RunT can still find its label, which that call
            // would skip on an inactive object. This line needs PlayerUI.instance and its
            // toastObject to be set already, or Start throws a NullReferenceException.
            PlayerUI.instance.toastObject.transform.localScale = Vector2.zero;
        }
        else
        {
            // Destroys the whole GameObject, not just this component, so any other components on a
            // duplicate's object are removed too.
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Set by the first Start. Other scripts call RunToast through it. It is public and writable,
    /// so it holds whatever was last assigned to it.
    /// </summary>
    public static ToastManager instance;
    /// <summary>
    /// Starts a toast only when none is running; a call made during a toast is ignored, not queued.
    /// For example, two calls one second apart show only the first message, because the flag stays
    /// set for about 2.3 seconds (the 2 second hold plus the 0.3 second shrink wait).
    /// </summary>
    public void RunToast(string message)
    {
        if (!isRun)
        {
            // The flag is set before StartCoroutine, so a second call in the same frame already
            // sees it and returns.
            isRun = true;
            StartCoroutine(RunT(message));
        }
    }
    /// <summary>
    /// Runs one toast: set the text, grow, play the sound, hold, shrink, then release the flag. The
    /// 2 second hold is counted from the start of the 0.2 second grow, so the toast sits at full
    /// size for about 1.8 seconds and the whole run takes 2.3 seconds. WaitForSeconds follows
    /// Time.timeScale, so with the time scale at zero the toast stays up and isRun stays true until
    /// time resumes.
    /// </summary>
    IEnumerator RunT(string str)
    {

        // Translation happens here, when the toast starts, so the text matches the locale selected
        // at that moment, not when the toast was requested. GetComponentInChildren returns the
        // first TMP_Text found on toastObject or below it, so that is the label that gets written.
        PlayerUI.instance.toastObject.GetComponentInChildren<TMPro.TMP_Text>().text = FillToast(str);
        // LeanScale returns immediately and animates the scale from zero to one over 0.2 seconds
        // while the coroutine carries on. That is why the sound starts together with the grow and
        // not after it.
        PlayerUI.instance.toastObject.transform.LeanScale(Vector2.one, 0.2f);
        if (audioSource != null)
        {
            // Play starts the source's clip from the beginning for each toast, so every accepted
            // message gets its sound.
            audioSource.Play();
        }

        // The hold is measured in scaled time and runs alongside the grow tween, not after it.
        yield return new WaitForSeconds(2);
        // Starts the 0.3 second shrink back to zero scale, which hides the toast the same way
        // Start does. The object stays active for the next toast.
        PlayerUI.instance.toastObject.transform.LeanScale(Vector2.zero, 0.3f);
        // The flag is cleared only when the shrink tween ends, so a new toast's grow tween never
        // runs on the same transform while the shrink is still going.
        yield return new WaitForSeconds(0.3f);
        // Calls skipped during this toast are not remembered, so the next toast shown is whatever
        // is requested after this point.
        isRun = false;

    }
    /// <summary>
    /// Maps an English message key to its text in the selected language. It takes the string form
    /// of the selected locale and tests it for language names in a fixed order: English, Italian,
    /// Dutch, French, German, Japanese, Korean, Portuguese, Russian, Chinese, Spanish, Turkish. The
    /// first name found picks the table, and a locale matching none of them gets the Arabic table.
    /// For example, with a German locale, "Not enough money" yields "Nicht genug Geld".
    /// </summary>
    private string FillToast(string title)
    {
        // This value is replaced on every path, either by a table lookup or by the catch, so
        // callers never receive the empty string.
        string str = "";
        // The try covers both the locale query and the lookup. An unknown key throws
        // KeyNotFoundException, and a null selected locale throws when ToString is called on it;
        // either way, the catch takes over.
        try
        {
            // GetSelectedLocale is queried again for each test, so a Turkish or unmatched locale
            // is fetched and converted twelve times per toast. The match is a substring test on
            // the locale's text, not a locale code, so it depends on that text containing the
            // English name of the language.
            if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("English"))
                str = ToastEnglish[title];
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Italian"))
                str = ToastItalian[title];
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Dutch"))
                str = ToastDutch[title];
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("French"))
                str = ToastFrench[title];
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("German"))
                str = ToastGerman[title];
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Japanese"))
                str = ToastJapanese[title];
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Korean"))
                str = ToastKorean[title];
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Portuguese"))
                str = ToastPortuguese[title];
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Russian"))
                str = ToastRussian[title];
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Chinese"))
                str = ToastChinese[title];
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Spanish"))
                str = ToastSpanish[title];
            else if (LocalizationSettings.Instance.GetSelectedLocale().ToString().Contains("Turkish"))
                str = ToastTurkish[title];
            else
                str = ToastArabic[title];
        }
        catch
        {
            // The bare catch absorbs any exception and shows the caller's key unchanged. For
            // example, RunToast("Hello") shows "Hello" in every language, because no table has
            // that key. A null key makes the dictionary lookup throw ArgumentNullException, so str
            // becomes null and the label's text is set to null.
            str = title;
        }
        // The result is the translation from the chosen table, or the caller's own key when the
        // locale query or the lookup failed.
        return str;
    }
}
