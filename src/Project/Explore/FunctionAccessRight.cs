namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Welbetor.IA.daltaRix.ChronusENG.DataModel;

    /// <summary>
    /// <see cref="IFunctionAccessRight"/>を実装するクラスです。
    /// </summary>
    [DataContract]
    [KnownType(typeof(FunctionType))]
    public class FunctionAccessRight : IFunctionAccessRight
    {
        /// <summary>
        /// 機能IDをキーとしたアクセス権のマップの<see cref="IDictionary{TKey,TValue}"/>のインスタンスを持つフィールドです。
        /// </summary>
        [DataMember(Name = "mapId2AccessRight")]
        private IDictionary<AccessControlFunctionId, bool> mapId2AccessRight;

        /// <summary>
        /// 機能IDをキーとした機能タイプのマップの <see cref="IDictionary{TKey,TValue}"/>のインスタンスを持つフィールドです。
        /// </summary>
        [DataMember(Name = "mapId2Type")]
        private IDictionary<AccessControlFunctionId, IFunctionType> mapId2Type;

        /// <summary>
        /// <see cref="FunctionAccessRight"/>クラスの新しいインスタンスを指定した<see cref="IDictionary{TKey,TValue}">機能IDをキーとした機能タイプのマップ</see>と
        /// <see cref="IDictionary{TKey,TValue}">機能IDをキーとしたアクセス権のマップ</see>で初期化します。
        /// </summary>
        /// <param name="mapFuncId2FuncType">
        /// 機能IDをキーとした機能タイプの<see cref="IDictionary{TKey,TValue}"/>です。
        /// </param>
        /// <param name="mapFuncId2AccessRight">
        /// 機能IDをキーとしたアクセス権の<see cref="IDictionary{TKey,TValue}"/>です。
        /// </param>
        public FunctionAccessRight(
            IDictionary<AccessControlFunctionId, IFunctionType> mapFuncId2FuncType,
            IDictionary<AccessControlFunctionId, bool> mapFuncId2AccessRight)
        {
            // Both maps are required; a null either one throws. The maps are kept by reference, so
            // later changes made by the caller show through this object.
            if (mapFuncId2AccessRight == null || mapFuncId2FuncType == null)
            {
                throw new System.ArgumentNullException("Some arguments are null");
            }

            this.mapId2Type = mapFuncId2FuncType;
            this.mapId2AccessRight = mapFuncId2AccessRight;
        }

        /// <summary>
        /// 機能タイプのコレクションを取得します。
        /// </summary>
        /// <value>
        /// 機能タイプの<see cref="IEnumerable{T}"/> 型のコレクションです。
        /// </value>
        public IEnumerable<IFunctionType> FunctionTypes
        {
            get
            {
                // Returns a live view of the dictionary values, not a copy.
                return this.mapId2Type.Values;
            }
        }

        /// <summary>
        /// 指定した<paramref name="id"/>をもと<see cref="AccessControlFunctionId"/>の機能にアクセスするためのアクセス権の保有の可否を返します。
        /// </summary>
        /// <param name="id">
        /// 指定するIDです。
        /// </param>
        /// <returns>
        /// <paramref name="id"/>の機能にアクセスするためのアクセス権を保有する場合は <c>true</c>、そうでない場合は <c>false</c> を返します。
        /// </returns>
        public bool HasFunctionAccessRight(AccessControlFunctionId id)
        {
            // The dictionary indexer throws KeyNotFoundException for an id that is not in the map;
            // it does not return false.
            return this.mapId2AccessRight[id];
        }

        /// <summary>
        /// <paramref name="id"/>で指定する<see cref="AccessControlFunctionId"/> の機能タイプを取得します。
        /// </summary>
        /// <param name="id">
        /// 機能タイプを取得する機能のIDです。
        /// </param>
        /// <returns>
        /// <paramref name="id"/>で指定する機能の<see cref="IFunctionType"/> です。
        /// </returns>
        public IFunctionType GetFunctionType(AccessControlFunctionId id)
        {
            // Throws KeyNotFoundException for an id that has no function type.
            return this.mapId2Type[id];
        }
    }
}
