/*
 * Sets up a UfkUpis dialog's help path, labels and mVr, then fills Broj from Data.Rb; Run shows
 * the dialog modally.
 */
using System;
using System.Windows.Forms;
using static Altetro.HiddenC;

namespace Altetro 
 {
  public class ZakPog : UfkUpis
   {
    public ZakPog () 
     {
      Help.HelpNamespace = User.WebHelp + C("§카마당카라");
      mDok = C("양야머낭양");
      Label6.Text = C("미양머냥");
      Label7.Text = C("민야머냠");
      mVr = 1;
      // mVr must be assigned first because its value is joined into the Data.Rb argument.
      Broj.Value = Data.Rb(C("킷킥숫카악ㄱ"), C("ㄲㄱㄲㄱㄲㄱㄲㄱㄲㄱㄲㄱㄲㄱㄲㄱㄲㄱㄲㄱㄲㄱㄲㄱㄲㄱㄲㄱㄲㄱㄲㄱㄲㄱㄲㄱㄲㄱㄲ") + mVr + C("ㄲㄹㄲㄱㄲㄹ"));
     }

    [STAThread]
    public static DialogResult Run () 
     {
      ZakPog frm = new ZakPog();
      return frm.ShowDialog();
     }
   }
 }
