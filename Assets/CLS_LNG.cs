/*
 * Holds the on-screen text for one language, Russian or English. The constructor only picks the
 * language code in WHAT, and the strings stay null until the static UPDATE fills them. UPDATE
 * works on the shared instance GL.LNG rather than on an argument, and acts only while its U flag
 * is 1. It then writes every string field for the current WHAT, copies the collect-pack caption
 * into GL.ACOL_BTN_TXT and clears U. GL.LNG and GL.ACOL_BTN_TXT must therefore be assigned before
 * an update is requested; setting U to 1 after changing WHAT refreshes the texts on the next call.
 */
using UnityEngine;
using UnityEngine.UI;

public class CLS_LNG
{
 /// <summary>
 /// Refresh flag that starts at 0, so nothing is filled until it is set; 1 makes the next UPDATE
 /// rewrite the strings and set it back to 0, and any other value leaves them unchanged.
 /// </summary>
 public int U;
 /// <summary>
 /// Language code; UPDATE recognises only "RU" and "EN", so any other stored code matches neither
 /// block and leaves the strings as they were.
 /// </summary>
 public string WHAT;

 public string SETTINGS;
 public string THEMES;

 public string NEW_GAME;
 public string HINT;
 public string UNDO;
 public string WIN;
 public string SCORE;
 public string MOVES;
 public string TIME;
 public string DONE;

 public string GAME_MODE;
 public string DRAW3;
 public string TIME_AND_MOVES;

 public string PREFERENCES;
 public string ORIENTATION;
 public string AUTOMOVE;
 public string SOUND;
 public string MUSIC;
 public string TRACK;
 public string LANGUAGE;
 public string VISUAL_STYLE;
 public string LEFT_HANDED;
 public string ONE_HANDED;
 public string CHANGE_CARD_BACKS;
 public string CHANGE_CARD_FACE;
 public string CHANGE_BACKGROUND;
 public string RATE_US;
 public string SHARE;

 public string NEW_GAME_2;
 public string RESTART;
 public string SCORE_2;
 public string TOP10;

 public string NOTIFICATION;
 public string COME_ON_AND_PLAY;

 public string WATCH;

 public string NET_ERR;

 public string COLLECT_PACK;
 
 public CLS_LNG()
 {
  // Reads the saved manual choice; GetString returns an empty string for a key never saved, which
  // sends control to the system-language check.
  string LNG_WHAT = PlayerPrefs.GetString("STNGS_BLK_UI.LNG.WHAT");
   
   //if no manual language exist
   if(LNG_WHAT != string.Empty) WHAT = LNG_WHAT;
   else
    if(Application.systemLanguage == SystemLanguage.Russian)
    {
     // Only Russian gives RU.
     WHAT = "RU";
    }
    else
    {
     // Every system language other than Russian, unknown included, falls back to English.
     WHAT = "EN";
    }
 }

 //UPDATE LANGUAGE
 public static void UPDATE()
 {
  //if need update language
  if(GL.LNG.U == 1)
  {
   //if language is RUSSIAN
   if(GL.LNG.WHAT == "RU")
   {
    //SETTINGS
    GL.LNG.SETTINGS = "Настройки";
    GL.LNG.THEMES = "Темы";

    //NEW_GAME
    GL.LNG.NEW_GAME = "Новая игра";
    GL.LNG.HINT = "Подсказка";
    GL.LNG.UNDO = "Шаг назад";
    GL.LNG.WIN = "Победа";
    GL.LNG.SCORE = "Счет";
    GL.LNG.MOVES = "Действий";
    GL.LNG.TIME = "Время";
    GL.LNG.DONE = "ОК";
  
    //DEAL TYPE
    GL.LNG.GAME_MODE = "Режим игры";
    GL.LNG.DRAW3 = "По 3 карты";
    GL.LNG.TIME_AND_MOVES = "Время и ходы";

    //PREFERENCES
    GL.LNG.PREFERENCES = "Настройки";
    GL.LNG.ORIENTATION = "Смена ориентации";
    GL.LNG.AUTOMOVE = "Автоперемещение";
    GL.LNG.SOUND = "Звук";
    GL.LNG.MUSIC = "Музыка";
    GL.LNG.TRACK = "Трек";
    GL.LNG.LANGUAGE = "Язык";
    GL.LNG.VISUAL_STYLE = "Внешний вид";
    GL.LNG.LEFT_HANDED = "Левша";
    GL.LNG.ONE_HANDED = "Одноруч-й реж.";
    GL.LNG.CHANGE_CARD_BACKS = "Рубашка карт";
    GL.LNG.CHANGE_CARD_FACE = "Лицевая сторона";
    GL.LNG.CHANGE_BACKGROUND = "Сменить фон";
    GL.LNG.RATE_US = "Оцените нас";
    GL.LNG.SHARE = "Поделиться";

    //NEW_GAME
    GL.LNG.NEW_GAME_2 = "Новая игра";
    // NEW_GAME_2 and SCORE_2 carry the same text as NEW_GAME and SCORE but are separate fields, so
    // each can be changed alone.
    GL.LNG.RESTART = "Рестарт";
    GL.LNG.SCORE_2 = "Счет";
    GL.LNG.TOP10 = "Топ 10 результатов";

    //NOTIFICATION
    GL.LNG.NOTIFICATION = "Уведомление";
    GL.LNG.COME_ON_AND_PLAY = "Возвращайтесь в игру";

    //WATCH
    GL.LNG.WATCH = "Смотреть";

    //NET_ERROR
    GL.LNG.NET_ERR = "Пожалуйста, проверьте\nсоединение с интернетом";

    //PACK_COLLECT
    GL.LNG.COLLECT_PACK = "Собрать колоду";
   }

   //if language is ENGLISH
   if(GL.LNG.WHAT == "EN")
   {
    //SETTINGS
    GL.LNG.SETTINGS = "Settings";
    // The English block is a separate if, not an else; since WHAT holds one value, at most one
    // block runs.
    GL.LNG.THEMES = "Themes";

    //NEW_GAME
    GL.LNG.NEW_GAME = "New game";
    GL.LNG.HINT = "Hint";
    GL.LNG.UNDO = "Undo"; 
    GL.LNG.WIN = "Win";
    GL.LNG.SCORE = "Score";
    GL.LNG.MOVES = "Moves"; 
    GL.LNG.TIME = "Time";
    GL.LNG.DONE = "OK";

    //DEAL TYPE
    GL.LNG.GAME_MODE = "Game mode";
    GL.LNG.DRAW3 = "Draw 3";
    GL.LNG.TIME_AND_MOVES = "Time and Moves";

    //PREFERENCES
    GL.LNG.PREFERENCES = "Preferences";
    GL.LNG.ORIENTATION = "Change Orientation";
    GL.LNG.AUTOMOVE = "Automove";
    GL.LNG.SOUND = "Sound";
    GL.LNG.MUSIC = "Music";
    GL.LNG.TRACK = "Track";
    GL.LNG.LANGUAGE = "Language";
    GL.LNG.VISUAL_STYLE = "Visual style";
    GL.LNG.LEFT_HANDED = "Left handed";
    GL.LNG.ONE_HANDED = "One handed";
    GL.LNG.CHANGE_CARD_BACKS = "Change card backs";
    GL.LNG.CHANGE_CARD_FACE = "Change card face";
    GL.LNG.CHANGE_BACKGROUND = "Change background";
    GL.LNG.RATE_US = "Rate us";
    GL.LNG.SHARE = "Share";

    //NEW_GAME
    GL.LNG.NEW_GAME_2 = "New game";
    GL.LNG.RESTART = "Restart"; 
    GL.LNG.SCORE_2 = "Score";
    GL.LNG.TOP10 = "Top 10 results";

    //NOTIFICATION
    GL.LNG.NOTIFICATION = "Notification";
    // After the blocks, the collect-pack caption is pushed to the button and U is reset, whether
    // or not a block matched.
    GL.LNG.COME_ON_AND_PLAY = "Come on and play";

    //WATCH
    GL.LNG.WATCH = "Watch";

    //NET_ERROR
    GL.LNG.NET_ERR = "Please, check your\ninternet connection";

    //PACK_COLLECT
    GL.LNG.COLLECT_PACK = "Collect pack";
   }

   //UPDATE TEXTS
   GL.ACOL_BTN_TXT.text = GL.LNG.COLLECT_PACK;

   //UPDATE COMPLETE
   GL.LNG.U = 0;
  }
 }
}
