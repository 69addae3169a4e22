/*
 * Builds a two-section IIR bandpass filter for a centre frequency. Fitted polynomials in the
 * frequency divided by half the sampling rate supply each section's coefficients and the overall
 * gain, and fixed constants take over near the top of the band. CreateFilter asks
 * BandPass2ndOrderCoeffients for section types 1 and 2 and BandPass2ndOrderGain for the gain, then
 * passes all three to DoubleSimpleIirFilter. The static constructor sets the default rate and
 * builds the polynomials before any member is used, and defining TRACE keeps its Trace.WriteLine
 * chart lines compiled in.
 */
#define TRACE

using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using MathNet.Numerics;

namespace ZenveNo.FilterTools
{

	public
	static
		class NarrowbandNoiseFilters
	{

		/// <summary>
		/// Fixed section values used instead of the polynomials above 19300 Hz; the Top set below
		/// is used only at exactly 20000 Hz.
		/// </summary>
		private const double HighBandKef0 = .934662504911538887;
		private const double HighBandLambdaf0 = 0.3333703023527955;
		private const double HighBandKef20k = 1.989927562434774;
		private const double HighBandLambdaf20k = .989978906717479579;

		/// <summary>
		/// Gain returned above 18300 Hz, which is a lower threshold than the 19300 Hz switch for
		/// the section coefficients.
		/// </summary>
		private const double HighBandGain = 0.09915440156037622;
		private const double TopBandKef0 = 1.092120605173782;
		private const double TopBandLambdaf0 = .393895553077847898;
		private const double TopBandKef20k = 1.989928690412452;
		private const double TopBandLambdaf20k = 0.9899802057636918;

		private const double TopBandGain = .075040790652388181;



		/// <summary>
		/// Each array lists its eight coefficients from the x^7 term down to the constant, and
		/// ToPolynomial reverses them.
		/// </summary>
		static double[] Kef0Coefficients = new double[] {
 	-0.5449421237427274,
	1.350716260611330,
	5.190016383334712,
	-10.16821018818947,
	-4.4421,
	11.87046424601795,
	0.7097902750077585,
	-2 };


		static double[] Lambdaf0Coefficients = new double[] {
 	0.80234,
	-0.8567624341243902,
	0.6020138898139141,
	-0.2265792164822605,
	0.16179,
	0.2512234045615070,
	-0.70976,
	1,
};

		static double[] Kef20kCoefficients = new double[] {
 	-1.0648,
	1.994311628271862,
	0.36838,
	-4.5324,
	-2.089792124093492,
	7.868776708649844,
	0.5778287381372295,
	-2,
};

		static double[] Lambdaf20kCoefficients = new double[] {
 	-0.5225430751395276,
	0.5475789753789328,
	-0.4161740502725052,
	0.1779509736964201,
	-0.2489812195164226,
	0.1673508125026372,
	-0.57785,
	1
};

		static double[] GainCoefficients = new double[] {
	-0.00098821333954000112,
	0.00764119680942476256,
	-0.02806602510350798096,
	0.07166173816045831167,
	-0.13342900390460763031,
	0.20725038593766522217,
	-0.00000000891782694154554,
	0.00000000004052381009077021
};

		/// <summary>
		/// Divides every frequency before polynomial evaluation. Changing it later shifts x but
		/// leaves the polynomials themselves unchanged.
		/// </summary>
		public static double
			SamplingFrequency { get; set; }

		static Polynomial
			Kef0,
			Lambdaf0,
			Kef20k,
			Lambdaf20k,
			Gain;

		[MethodImpl( MethodImplOptions.NoInlining )]
		static
		NarrowbandNoiseFilters( )
		{
			SamplingFrequency = 44100.0;

			Kef0 = ToPolynomial( Kef0Coefficients );
			Lambdaf0 = ToPolynomial( Lambdaf0Coefficients );

			Kef20k = ToPolynomial( Kef20kCoefficients );
			Lambdaf20k = ToPolynomial( Lambdaf20kCoefficients );
			Gain = ToPolynomial( GainCoefficients );

			WriteChart( "ZenveNo.FilterTools.NarrowbandNoiseFilters.Kef0", Kef0, 1000 );
			WriteChart( "ZenveNo.FilterTools.NarrowbandNoiseFilters.Lambdaf0", Lambdaf0, 1000 );
			WriteChart( "ZenveNo.FilterTools.NarrowbandNoiseFilters.Kef20k", Kef20k, 1000 );
			WriteChart( "ZenveNo.FilterTools.NarrowbandNoiseFilters.Lambdaf20k", Lambdaf20k, 1000 );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public static
		double BandPass2ndOrderGain( double frequency )
		{
			// 0.5*exp(0.5*ln(fs/f)) equals 0.5*sqrt(fs/f). For example, at 44100 Hz and 11025 Hz,
			// fs/f is 4, which gives 1.0, and Gain is then evaluated at x = 0.5.
			double
				normalFrequency = .5*Math.Exp( .5*Math.Log( SamplingFrequency/frequency ) );

			// The exact 20000 test must precede the >18300 test, which would otherwise catch it.
			if ( frequency==20000.0 )
				return TopBandGain;
			if ( frequency>18300.0 )
				return HighBandGain;
			else
				return normalFrequency*Gain.Evaluate( frequency/SamplingFrequency*2.0 );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public static
		double[] BandPass2ndOrderCoeffients( double frequency, int type )
		{
			// The exact 20000 check comes first so that the >19300 branch does not take it.
			if ( frequency==20000.0 )
				switch ( type ) {
				case 1:
					return new double[ 6 ] { 1.0, TopBandKef0, TopBandLambdaf0, 2.0, 0.0, 1.0 };
				case 2:
					return new double[ 6 ] { 1.0, TopBandKef20k, TopBandLambdaf20k, -2.0, 0.0, 1.0 };
				}
			else if ( frequency>19300.0 ) {
				switch ( type ) {
				case 1:
					return new double[ 6 ] { 1.0, HighBandKef0, HighBandLambdaf0, 2.0, 0.0, 1.0 };
				case 2:
					return new double[ 6 ] { 1.0, HighBandKef20k, HighBandLambdaf20k, -2.0, 0.0, 1.0 };
				}
			} else {
				// x is the frequency relative to the Nyquist rate, so 4410 Hz at 44100 Hz gives
				// 0.2.
				double
					x = frequency/SamplingFrequency*2.0;

				switch ( type ) {
				case 1:
					return new double[ 6 ] { 1.0, Kef0.Evaluate( x ), Lambdaf0.Evaluate( x ), 2.0, 0.0, 1.0 };

				case 2:
					return new double[ 6 ] { 1.0, Kef20k.Evaluate( x ), Lambdaf20k.Evaluate( x ), -2.0, 0.0, 1.0 };
				}
			}

			// Every branch falls through to here when type is anything other than 1 or 2.
			throw new ArgumentException();
		}


		[MethodImpl( MethodImplOptions.NoInlining )]
		public static
		DoubleSimpleIirFilter
		CreateFilter( double frequency )
		{
			double[]
				first = BandPass2ndOrderCoeffients( frequency, 1 ),
				second = BandPass2ndOrderCoeffients( frequency, 2 );

			double
				gain = BandPass2ndOrderGain( frequency );

			return new DoubleSimpleIirFilter( first, second, gain );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		static
		void
		WriteChart( String name, Polynomial poly, double end )
		{
			// Divides by 22050 regardless of SamplingFrequency, so an end of 1000 evaluates the
			// polynomial at about 0.0454.
			Trace.WriteLine( name+" = "+end+",  "+poly.Evaluate( end/22050.0 ) );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		static
		Polynomial
		ToPolynomial( double[] arr )
		{
			// The clone keeps the shared static arrays in their highest-power-first order.
			var
				arr2 = ( double[] )arr.Clone( );

			Array.Reverse( arr2 );

			// MathNet's Polynomial takes its coefficients lowest power first, so index i is the
			// x^i term.
			return new Polynomial( arr2 );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		static
		double[]
		CreateSection( double a, double b, double c )
		{
			double[]
				tr = new double[ 6 ] { 1.0, 0.0, 0.0, 1.0, 0.0, 1.0 };

			tr[ 1 ] = a;
			tr[ 2 ] = b;
			tr[ 4 ] = c;

			return tr;
		}
	}
}
