/*
 * Backs two on/off switches in a menu. Pressing the skipnews or changemusic button flips the
 * matching RX_Settings flag, writes it back as text and refreshes the bindings so the view
 * follows. Each flag is exposed through a pair of bindings that always hold opposite
 * "True"/"False" strings, so the layout can show one of two states.
 */
namespace GarnoRio
{
   internal class XUiC_RX_EnableButton : XUiController
   {
      public override void Init()
      {
         base.Init();
         SkipButton = base.GetChildById("skipnews") as XUiC_SimpleButton;
         if (SkipButton != null)
         {
            SkipButton.OnPressed += OnPress_Skip;
         }
         MusicButton = base.GetChildById("changemusic") as XUiC_SimpleButton;
         if (MusicButton != null)
         {
            MusicButton.OnPressed += OnPress_Music;
         }
      }

      /// <summary>
      /// The getter reads RX_Settings.SkipNews. The setter stores bool.ToString ("True" or "False")
      /// under the key "SkipNews" and then calls RX_Settings.StartModInstance, so every write goes
      /// through both steps.
      /// </summary>
      public static bool SkipNewsValue
      {
         get
         {
            return RX_Settings.SkipNews;
         }
         set
         {
            RX_Settings.SetValue("SkipNews", value.ToString());
            RX_Settings.StartModInstance();
         }
      }

      public static bool ChangeMusicValue
      {
         get
         {
            return RX_Settings.MenuMusic;
         }
         set
         {
            RX_Settings.SetValue("ChangeMusic", value.ToString());
            RX_Settings.StartModInstance();
         }
      }

      /// <summary>
      /// Example: with MenuMusic false, changemusicon yields "False" and changemusicoff yields
      /// "True". Unknown names fall through to the base controller.
      /// </summary>
      public override bool GetBindingValue(ref string value, string bindingName)
      {
         if(bindingName == "skipnewson")
         {
            value = RX_Settings.SkipNews.ToString();
            return true;
         }
         if (bindingName == "skipnewsoff")
         {
            value = (!RX_Settings.SkipNews).ToString();
            return true;
         }
         if (bindingName == "changemusicon")
         {
            value = RX_Settings.MenuMusic.ToString();
            return true;
         }
         if (bindingName == "changemusicoff")
         {
            value = (!RX_Settings.MenuMusic).ToString();
            return true;
         }

         return base.GetBindingValue(ref value, bindingName);
      }

      public void OnPress_Skip(XUiController _sender, int _mouseButton)
      {
         // The new value is derived from the getter, so it toggles whatever RX_Settings currently
         // holds. RefreshBindings(true) then redraws both bindings of the pair.
         SkipNewsValue = !SkipNewsValue;
         base.RefreshBindings(true);
      }

      public void OnPress_Music(XUiController _sender, int _mouseButton)
      {
         ChangeMusicValue = !ChangeMusicValue;
         base.RefreshBindings(true);
      }

      public override void OnOpen()
      {
         base.OnOpen();
         base.RefreshBindings(true);
      }

      private XUiC_SimpleButton SkipButton;

      private XUiC_SimpleButton MusicButton;
   }
}
