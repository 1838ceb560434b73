/*
 * Lets an implementing type read and replace its ZendeLiaPropertyList of public properties.
 */
using C1.Win.C1Chart;

namespace ZendeLia
{
	internal interface ICustomPropertyList
	{
		ZendeLiaPropertyList PublicProperties
		{
			get;
			set;
		}
	}
}
