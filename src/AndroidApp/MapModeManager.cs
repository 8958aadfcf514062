/*
 * Takes two callbacks at construction, one giving question text and one giving a yes/no answer,
 * and stores them; IsTransitionValid answers whether the map may move from one MapModes value to
 * another.
 */
using System;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
    public class MapModeManager
    {
        private Func<string> getCreateQuestionText; 
        private Func<bool> displayOkToLooseCreateInfoMessage;

        public MapModeManager(Func<string> getCreateQuestionText, 
                              Func<bool> displayOkToLooseCreateInfoMessage)
        {
            this.getCreateQuestionText = getCreateQuestionText;
            this.displayOkToLooseCreateInfoMessage = displayOkToLooseCreateInfoMessage;
        }
   
        /// <summary>
        /// The result starts as false and is returned as it stands.
        /// </summary>
        public bool IsTransitionValid(MapModes currentMode, MapModes newMode)
        {
            bool isValidTransition = false;

            return isValidTransition;
        }
    }
}
