using System;

namespace EVSARA.EntityPanels
{
  /// <summary>
  /// <para>Wird von einem <see cref="EinkommenBetragTextBox"/> gefeuert, wenn sich dessen Wert ändert. Wird benutzt, um Folgeberechnungen auszulösen.</para>
  /// </summary>
  public class EinkommenBetragChangedEventArgs : EventArgs
  {
    /// <summary>
    /// Der Gesamtbetrag (in €) der Einkommensangaben des Panels für einzelne Mitglieder auf eine Bezugsperiode gerechnet.
    /// </summary>
    public readonly double TotalBetragUeMitglied;

    /// <summary>
    /// Kostruktor.
    /// </summary>
    /// <param name="totalBetragUeMitglied">Der Wert von <see cref="TotalBetragUeMitglied"/>.</param>
    public EinkommenBetragChangedEventArgs(double totalBetragUeMitglied)
    {
      // The field is readonly, so this total is fixed once the event fires, and every handler of
      // the same event receives the identical euro amount without any handler being able to change
      // it.
      TotalBetragUeMitglied = totalBetragUeMitglied;
    }
  }
}
