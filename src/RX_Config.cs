/*
 * Reads a bool property from the block named by _ConfigBlock. It returns false when the looked-up
 * block value has type 0 or lacks the property, and otherwise returns the property's stored bool.
 */
using UnityEngine;
namespace GarnoRio
{
    class RX_Config
    {
        private static readonly string _ConfigBlock = "RXConfigBlock";
        public static bool GetPropertyValue(string _propertyExistValue)
        {
            BlockValue block = Block.GetBlockValue(_ConfigBlock, false);
            if (block.type == 0)
            {
                return false;
            }
            else if (block.Block.Properties.Contains(_propertyExistValue))
            {
                return block.Block.Properties.GetBool(_propertyExistValue);
            }
            return false;
        }
    }
}
