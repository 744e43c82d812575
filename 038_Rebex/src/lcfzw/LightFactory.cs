using System;
using System.Security.Cryptography;
using pokol.kbgut;

namespace lcfzw
{
    internal static class LightFactory
    {
        private const int DefaultCapacity = 8;

        /// <summary>
        /// Vytvoří kolekci, do které lze přidávat bloky dat.
        /// </summary>
        /// <typeparam name="T">Datový typ jednotlivých elementů kolekce.</typeparam>
        /// <param name="capacity">Počáteční kapacita.</param>
        /// <returns>Nová instance 'blokového proudu' pro zápis dat.</returns>
        public static samts<T, toirv<T>> CreateWriter<T>(int capacity = 8) where T : IEquatable<T>
        {
            // The writer starts with the given capacity and uses the toirv allocator to grow.
            return new samts<T, toirv<T>>(capacity);
        }

        /// <summary>
        /// Vytvoří proud, ze kterého lze číst data předané v <paramref name="data" />.
        /// </summary>
        /// <typeparam name="T">Datový typ jednotlivých elementů datového toku.</typeparam>
        /// <param name="data">Data, která budou čtena.</param>
        /// <returns>Nová instance proudu pro čtení.</returns>
        public static samts<T, raobq<T>> CreateReader<T>(ztdrq<T> data) where T : IEquatable<T>
        {
            // The data is wrapped with nmsdc.lrvpp ownership, so the reader works over the
            // caller's storage and never reallocates it.
            return new samts<T, raobq<T>>(data, nmsdc.lrvpp);
        }

        /// <summary>
        /// Varianta <see cref="CreateReader{T}(ztdrq{T})" />.
        /// </summary>
        public static samts<T, raobq<T>> CreateReader<T>(Span<T> data) where T : IEquatable<T>
        {
            // Same as the other overload: the data gets nmsdc.lrvpp ownership and is read in
            // place.
            return new samts<T, raobq<T>>(data, nmsdc.lrvpp);
        }

        /// <summary>
        /// Vytvoří kolekci, do které lze přidávat libovolné množství hodnot typu <typeparamref name="T" /> pomocí <see cref="LightList{T0, T1}.Add(T0)" /> a <see cref="LightList{T0, T1}.AddSpan(ztdrq{T0})" />.
        /// </summary>
        /// <typeparam name="T">Datový typ jednotlivých elementů kolekce.</typeparam>
        /// <param name="capacity">Počáteční kapacita.</param>
        /// <returns>Nová instance <see cref="LightList{T0, T1}" />.</returns>
        public static LightList<T, kfigk<T>> CreateList<T>(int capacity = 8)
        {
            // The kfigk allocator supplies storage. Capacities below 8 still allocate 8 items.
            return new LightList<T, kfigk<T>>(capacity);
        }

        /// <summary>
        /// Vytvoří kolekci, do které lze přidávat hodnoty typu <typeparamref name="T" /> pomocí <see cref="LightList{T0, T1}.Add(T0)" /> a <see cref="LightList{T0, T1}.AddSpan(ztdrq{T0})" />.
        /// Interní storage je předaná manuálně, kolekce si nedokáže rozšiřovat úložný prostor.
        /// </summary>
        /// <typeparam name="T">Datový typ jednotlivých elementů kolekce.</typeparam>
        /// <param name="storage">Předává se konstruktoru <see cref="LightList{T0, T1}" /> jako předem alokované úložiště.</param>
        /// <returns>Nová instance <see cref="LightList{T0, T1}" />.</returns>
        public static LightList<T, auasi<T>> CreateFixedList<T>(ztdrq<T> storage)
        {
            // With nmsdc.lrvpp ownership, adding past the storage length throws
            // InvalidOperationException instead of growing.
            return new LightList<T, auasi<T>>(storage, nmsdc.lrvpp);
        }
    }
}
