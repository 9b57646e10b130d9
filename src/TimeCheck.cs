using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class TimeCheck : MonoBehaviour
{
    // Используется в методе Sclon(). Класс TimeSpan для вычисления разницы между двумя днями. ts - время только в
    // игре, tsy - только от YouTube.
    public TimeSpan ts;
    public TimeSpan tsy;

    // Ссылки на другие (не текущие) классы в скрипте.
    public Biznes CameraObject;
    public Reklama rek;
    public Youtube YouS;

    // Адрес сервера времени.
    public string TimeUrl = "https://time.example/test/Time.php";

    // Может быть из Unity Inspector, специально выделял.
    // Массивы для использования в методе Sclon().
    public string[] checkD;
    public string[] checkH;
    public string[] checkM;

    // Используется в методе Sclon().
    public string TextDays;
    public string TextHours;
    public string TextMinutes;

    // Используется в методе Sclon().
    // Тут был issue: текущий int, и int из TimeSpan давали ошибку, потому что тип данных Obscured. Решили просто,
    // создав второй int и сделав его Obscured.
    ObscuredInt checkint;

    // Метод Sclon - это метод, который проверяет в массивах в какой кейс попало число. Например, 2 дня - кейс [1],
    // 5 часов - кейс [2].
    public void Sclon(TimeSpan ts)
    {
        // ДНИ
        // Сначала он проверяет в какой кейс попадает число от ts.Days. Если дней < 10: 1 - кейс [0], 2-4 - кейс [1],
        // остальные - кейс [2]. Если дней от 10 до 20, то все числа попадают в кейс [2]. Иначе берется последняя цифра
        // числа и по ней выбирается кейс.

        // Если дней меньше 10, то идем в первый if другого if-а.
        if (ts.Days < 10)
        {
            // Проверяем, соответствует ли число 1. Присваиваем "день".
            if (ts.Days == 1) { TextDays = checkD[0]; }
            // Если число между 1 и 5, то "дня".
            else if (ts.Days > 1 && ts.Days < 5) { TextDays = checkD[1]; }
            // Если число не попало ни в одно условие - остальные.
            else { TextDays = checkD[2]; }
        }
        // Если дней больше 9 && < 21. Например, 12, 16 или 19 дней
        else if (ts.Days > 9 && ts.Days < 21) { TextDays = checkD[2]; }

        // Если дней 21 и больше
        else
        {
            // Устанавливает число в переменную checkint и делает её Obscured.
            checkint = ts.Days % 10;
            // Если результат 1, то присваиваем "день".
            if (checkint == 1) { TextDays = checkD[0]; }
            // checkint между 1 и 5 - присвоить "дня".
            else if (checkint > 1 && checkint < 5) { TextDays = checkD[1]; }
            // Если не попало в условие - остальные дни.
            else { TextDays = checkD[2]; }
        }

        // Метод, как и в ДНИ, проверяет в какой кейс попадает цифра.
        // ЧАСЫ
        if (ts.Hours < 10)
        {
            // Zero hours falls through to index 2. checkD, checkH and checkM each need at least
            // three entries or this throws.
            if (ts.Hours == 1) { TextHours = checkH[0]; }
            else if (ts.Hours > 1 && ts.Hours < 5) { TextHours = checkH[1]; }
            else { TextHours = checkH[2]; }
        }
        else if (ts.Hours > 9 && ts.Hours < 21) { TextHours = checkH[2]; }
        else
        {
            // Hours never go above 23, so the second character here is always the last digit. For
            // example 21 gives 1 and index 0, and 23 gives 3 and index 1.
            checkint = int.Parse(ts.Hours.ToString().Substring(1, 1));
            if (checkint == 1) { TextHours = checkH[0]; }
            else if (checkint > 1 && checkint < 5) { TextHours = checkH[1]; }
            else { TextHours = checkH[2]; }
        }

        // Метод, как и в ДНИ, проверяет в какой кейс попадает цифра.
        // МИНУТЫ
        if (ts.Minutes < 10)
        {
            if (ts.Minutes == 1) { TextMinutes = checkM[0]; }
            else if (ts.Minutes > 1 && ts.Minutes < 5) { TextMinutes = checkM[1]; }
            else { TextMinutes = checkM[2]; }
        }
        else if (ts.Minutes > 9 && ts.Minutes < 21) { TextMinutes = checkM[2]; }
        else
        {
            // Minutes range from 21 to 59 here, so this character is the last digit. For example
            // 45 gives 5 and index 2, and 31 gives 1 and index 0.
            checkint = int.Parse(ts.Minutes.ToString().Substring(1, 1));
            if (checkint == 1) { TextMinutes = checkM[0]; }
            else if (checkint > 1 && checkint < 5) { TextMinutes = checkM[1]; }
            else { TextMinutes = checkM[2]; }
        }
    }

    private void Awake()
    {
        // The check runs as a coroutine, so Awake returns before the server answers. Other scripts
        // cannot rely on ts being set right after start.
        StartCoroutine(CheckOnline());
    }

    private IEnumerator CheckOnline()
    {
        WWW www = new WWW(TimeUrl);

        // Ожидания ответа от Time.php через yield.
        yield return www;

        // Проверка ответа и вывод ошибки, если она есть + делаем проверку Интернета на 0
        if (www.error != null)
        {
            rek.CheckInternet = 0;
            print("Ошибка: " + www.error);
            // On a network error nothing is saved and no offline money is paid, so the stored
            // times keep their old values until a later successful start.
            www.Dispose();
            yield break;
        }

        // The server reply must match the format exactly. ParseExact throws FormatException
        // otherwise, and that ends the coroutine before any saves.
        string time = www.text;                                                     // Получаем время с сервера.
        // On a first run "Last" is missing. The HasKey check below skips parsing this value.
        string tt = ObscuredPrefs.GetString("Last");                                // Получаем сохранённое время.
        const string format = "yyyy/M/d/H/m/s";                                    // Форматируем для вычислений.

        // Делаем проверку Интернета на 1, т.к. в предыдущей проверке мы его сделали 0. Может пригодиться, если будете
        // оставлять.
        rek.CheckInternet = 1;

        // Делаем проверку, если есть сохраненная дата, то производим вычисления через TimeSpan.
        if (ObscuredPrefs.HasKey("Last"))
        {
            // Присваиваем ts <- разница между текущим временем и последним, сохраненным в PlayerPrefs.
            ts = DateTime.ParseExact(time, format, CultureInfo.InvariantCulture) - DateTime.ParseExact(tt, format,
                CultureInfo.InvariantCulture);

            // Вывод, сколько прошло дней, часов, минут и секунд.
            print(string.Format("Вы отсутствовали: {0} дней, {1} часов, {2} минут, {3} секунд", ts.Days, ts.Hours,
                ts.Minutes, ts.Seconds));

            // Выполняем метод, описанный выше.
            Sclon(ts);
        }

        // Дальше идет различная проверка по покупкам и т.д.

        if (CameraObject.BiznesCheck[0].CheckBuy == 1)
        {
            // "Last" is overwritten only after ts has been computed from the old value. Saving it
            // earlier would make the next away time zero.
            ObscuredPrefs.SetString("Last", time);
            // The else-if chain means AFKCheckMoney(1) runs at most once, even if several
            // businesses are bought. With none of the first three bought, "Last" is never saved.
            // BiznesCheck needs at least three entries.
            CameraObject.AFKCheckMoney(1);
        }
        else if (CameraObject.BiznesCheck[1].CheckBuy == 1)
        {
            ObscuredPrefs.SetString("Last", time);
            CameraObject.AFKCheckMoney(1);
        }
        else if (CameraObject.BiznesCheck[2].CheckBuy == 1)
        {
            ObscuredPrefs.SetString("Last", time);
            CameraObject.AFKCheckMoney(1);
        }

        // Дальше идет субкомпонент с Youtube, т.к. проверяется он отдельно + его меню находится в другом скрипте.
        // Мы использовали тот же сервер, тот же метод и сделали так, будто это другая переменная.

        string timeyou = www.text;
        // The same server reply is reused, so both timers measure against one server moment.
        string ttyou = ObscuredPrefs.GetString("YouTime");
        const string formatyou = "yyyy/M/d/H/m/s";

        // Делаем проверку Интернета на 1, т.к. в предыдущей проверке мы его сделали 0. Может пригодиться, если будете
        // оставлять.
        rek.CheckInternet = 1;

        // Делаем проверку, есть ли сохраненное время. Если да, то вычисляем разницу для YouTube.
        if (ObscuredPrefs.HasKey("YouTime"))
        {
            // Присваиваем tsy <- разница между текущим временем и последним, сохраненным в PlayerPrefs.
            tsy = DateTime.ParseExact(timeyou, formatyou, CultureInfo.InvariantCulture) - DateTime.ParseExact(ttyou,
                formatyou, CultureInfo.InvariantCulture);

            // Вывод, сколько прошло дней, часов, минут и секунд.
            print(string.Format("Вы отсутствовали: {0} дней, {1} часов, {2} минут, {3} секунд", tsy.Days, tsy.Hours,
                tsy.Minutes, tsy.Seconds));

            // Выполняем метод, описанный выше.
            Sclon(tsy);
        }

        // Доход канала за время отсутствия считается, когда tsy уже вычислено.
        if (ObscuredPrefs.GetString("SaveYoutube") != string.Empty)
        {
            YouS.AFKCheckMoney();
        }

        // Сохраняем наше время.
        ObscuredPrefs.SetString("YouTime", timeyou);
        www.Dispose();
    }
}
