/*
 * Numbers the members of a uint enum in order from 0 to 14.
 */
namespace lwble
{
	internal enum mgdui : uint {
		bafht = 0,
		
		lquqq,
		
		epoyv,
		
		snmrc,
		
		wmayz,
		
		kqncu,
		
		mwpaq,
		
		nynjn,
		
		gicdd,
		
		wqjtf,

        /// <summary>
        /// Set to 0x9, so it shares the value 9 with wqjtf just above; a name lookup on 9 can
        /// return either name.
        /// </summary>
        iuwgl = 0x9,

        ifhnt = 0xa,
		
		totlk,
		
		ncukx,

		uhryt,
		
		kbabx = 0xe,
	}
}
