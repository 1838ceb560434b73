using ZendeLia;
using System;

namespace ZendeLia
{
    /// <summary>
    /// Définition des paramètres evenement à définir sur certains controles devant recevoir des modifications généré par l'utilisateur
    /// </summary>
    public class ValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Type d'évenement
        /// </summary>
        public ZendeLiaRangeBar.ItemType Type;
        /// <summary>
        /// Valeur 1 passé par l'evenement (pour un range bar ce sera la valeur minimum)
        /// </summary>
        public Int32 Value1;
        /// <summary>
        /// Valeur 2 passé par l'evenement (pour un range bar ce sera la valeur maximum)
        /// </summary>
        public Int32 Value2;

        /// <summary>
        /// Constructeur de cette classe
        /// </summary>
        public ValueChangedEventArgs(ZendeLiaRangeBar.ItemType Type, Int32 Value1, Int32 Value2)
        {
            // Value1 and Value2 are stored as given; nothing checks that Value1 is not above
            // Value2.
            this.Type = Type;
            this.Value1 = Value1;
            this.Value2 = Value2;
        }
    }
}
