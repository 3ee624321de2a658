/*
 * Two slides, each built on the word that Words.FindByText returns for a fixed text; the
 * advertisement slide also keeps whether its ad was shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UI;
using Zebble;
using Zebble.Device;

namespace Domain
{
	public class AdvertisementSlide : Learning
	{
		public AdvertisementSlide() : base(Words.FindByText("Advertisement")) { }

		public bool IsAdShown { get; set; }
	}


	public class FinishedtPsudoSlide : Learning
	{
		public FinishedtPsudoSlide() : base(Words.FindByText("Complete")) { }
	}
}
