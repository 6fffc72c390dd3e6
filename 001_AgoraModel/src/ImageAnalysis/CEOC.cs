using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Diagnostics;
using Agora.Model.Utils;

namespace Agora.Model.ImageAnalysis
{
  /// <summary>
  /// A node of the image-object tree: it holds its children in a linked list, keeps its own list
  /// node for constant-time removal, and carries two symmetric pairing links to nodes of another
  /// tree.
  /// </summary>
  public class CEOC
  {
    //environnement
    private CEOC _Parent = null;
    public CEOC Parent
    {
      get { return this._Parent; }
    }

    //type du EOC (un par niveau)
    private CEOCType _Eoctype = null;
    public CEOCType Eoctype
    {
      get { return this._Eoctype; }
      set { this._Eoctype = value; }
    }

    //pour avoir accès rapidement au noeud courant
    private LinkedListNode<CEOC> _Node = null;
    public LinkedListNode<CEOC> Node
    {
      get { return this._Node; }
      set { this._Node = value; }
    }

    private LinkedList<CEOC> _Childs = new LinkedList<CEOC>();
    public LinkedList<CEOC> Childs
    {
      get { return this._Childs; }
    }

    private LinkedListNode<CEOC> _PairedWith = null;
    public LinkedListNode<CEOC> PairedWith
    {
      get { return this._PairedWith; }
      set { this._PairedWith = value; }
    }

    private LinkedListNode<CEOC> _PairedWithCandidate = null;
    public LinkedListNode<CEOC> PairedWithCandidate
    {
      get { return this._PairedWithCandidate; }
      set { this._PairedWithCandidate = value; }
    }
    
    private CFeatures _Features = null;
    public CFeatures Features
    {
      get { return this._Features; }
      set { this._Features = value; }
    }

    //compute mode or specific procedure for each feature
    private CFeatureMode[] _FeatureModes = null;
    public CFeatureMode[] FeatureModes
    {
      get { return this._FeatureModes; }
      set { this._FeatureModes = value; }
    }
        
    //features du EOC
    private CDimension [] _Dimensions = null;
    public CDimension[] Dimensions
    {
      get { return this._Dimensions; }
      set { this._Dimensions = value; }
    }

    private Rectangle _BoundingBox = new Rectangle();
    public Rectangle BoundingBox
    {
      get { return this._BoundingBox; }
      set { this._BoundingBox = value; }
    }

    private Bitmap _Image = null;
    public Bitmap Image
    {
      get { return this._Image; }
      set { this._Image = value; }
    }

    /// <summary>
    /// Constructeur par defaut
    /// </summary>
    public CEOC()
    { }

    /// <summary>
    /// Constructeur de CEOC avec un type precis.
    /// </summary>
    /// <param name="t"></param>
    public CEOC(CEOCType t)
    { this._Eoctype = t; }

    /// <summary>
    /// Constructeur d'un objet CEOC, ayant un type donne, et dont 
    /// le contenu est issu de l'image en pleine resolution 
    /// englobee par la bounding box r
    /// </summary>
    /// <param name="im">Image pleine resolution</param>
    /// <param name="r">Bounding Box pour le contenu du EOC</param>
    /// <param name="t">Type du EOC</param>
    public CEOC(Bitmap im, Rectangle r, CEOCType t)
    {
      this._Image = im;
      this._BoundingBox = new Rectangle(r.X, r.Y, r.Width, r.Height);
      this._Eoctype = t;
    }

    public CEOC Clone()
    {
      CEOC eocClone = new CEOC();
      
      //copy the structure
      eocClone._BoundingBox = new Rectangle(
        this._BoundingBox.X, 
        this._BoundingBox.Y,
        this._BoundingBox.Width, 
        this._BoundingBox.Height);
      
      //clone each child and add it to structure
      // Children are deep-cloned and re-added through AddChild, so each clone gets a fresh list
      // node and a Parent that points to the clone rather than to the source.
      foreach(CEOC child in this._Childs)
      {
        eocClone.AddChild(child.Clone());
      }

      // Dimensions, type and image are shared by reference with the source; only the features and
      // feature modes are cloned.
      eocClone._Dimensions = this._Dimensions;
      eocClone._Eoctype = this._Eoctype;
      
      //shared image
      eocClone._Image = this._Image;

      //features
      eocClone._Features = this._Features.Clone();
      eocClone._FeatureModes = CFeatureMode.CloneArray(this._FeatureModes);

      return eocClone;
    }
    /// <summary>
    /// Ajoute le child (un CEOC) en dernier dans la liste de l'objet courant
    /// </summary>
    /// <param name="child">CEOC a rajouter comme enfant dans la liste de l'objet courant</param>
    public void AddChild(CEOC child)
    {
      // A new list node is created each time, so a child that is still linked into another list
      // must be removed from it first, or AddLast will throw.
      child._Node = new LinkedListNode<CEOC>(child);
      this.AddChild(child._Node);
    }
    /// <summary>
    /// Ajoute le child (un LinkedListNodeCEOC) en dernier dans la liste de l'objet courant
    /// </summary>
    /// <param name="child">CEOC a rajouter comme enfant dans la liste de l'objet courant</param>
    public void AddChild(LinkedListNode<CEOC> child)
    {
      child.Value._Parent = this;
      this._Childs.AddLast(child);     
    }
    /// <summary>
    /// Suppression d'un enfant dans la linkedlist des enfants
    /// </summary>
    /// <param name="child"></param>
    public void RemoveChild(CEOC child)
    {
      // The child's node is cleared after removal; the overload that takes a node leaves Node set
      // so the same node can be re-added elsewhere, as the delete operator does.
      this.RemoveChild(child._Node);
      child._Node = null;
    }
    /// <summary>
    /// Suppression d'un enfant dans la linkedlist des enfants
    /// </summary>
    /// <param name="child"></param>
    public void RemoveChild(LinkedListNode<CEOC> child)
    {
      this._Childs.Remove(child);
      // Dimensions are cleared so that a detached or re-parented child falls back on its new
      // parent's dimensions through GetDimensions.
      child.Value._Dimensions = null;
      child.Value._Parent = null;      
    }

    /// <summary>
    /// Retourne vrai si eoc peut s'apparier avec l'objet courant
    /// </summary>
    /// <param name="eoc"></param>
    /// <returns></returns>
    public bool IsMatching(CEOC eoc)
    {
      if (eoc == null) return false;
      return this.IsMatching(eoc.Eoctype);
    }

    /// <summary>
    /// Retourne vrai si t a le meme type ou un type "universel" que l'objet courant
    /// </summary>
    /// <param name="t">Type a comparer</param>
    /// <returns></returns>
    public bool IsMatching(CEOCType type)
    {
      // Type 0 acts as a wildcard on either side. For example, 0 matches 3, 3 matches 3, and 2
      // does not match 3.
      return ((this._Eoctype.Type == CEOCType.EOCNoType) || (type.Type == CEOCType.EOCNoType) || (this._Eoctype.Type == type.Type));
    }
    /// <summary>
    /// Apparie logiquement le CEOC passe en parametre avec l'objet courant.
    /// </summary>
    /// <param name="eoc">Objet a apparier</param>
    public void PairWithCandidate(LinkedListNode<CEOC> eoc)
    {
      this._PairedWithCandidate = eoc;
      // The link is set in both directions, using the other node's own list node, so it requires
      // this object's Node to be set; otherwise the partner points back to null.
      eoc.Value._PairedWithCandidate = this._Node;
    }
    /// <summary>
    /// Elimine un ancien appariement
    /// </summary>
    public void UnpairCandidate()
    {
      LinkedListNode<CEOC> eoc = this._PairedWithCandidate;
      if (eoc != null)
      {
        this._PairedWithCandidate = null;
        eoc.Value._PairedWithCandidate = null;
      }
    }

    /// <summary>
    /// Stocke le résultat de l'appariement avec le candidat
    /// </summary>
    public void PairingStore()
    {
      LinkedListNode<CEOC> eoc = this._PairedWithCandidate;
      this.PairingStore(eoc);
    }

    /// <summary>
    /// utilisee dans les fonctions de mise a jour
    /// </summary>
    public void PairingStore(LinkedListNode<CEOC> eoc)
    {
      this._PairedWith = eoc;
      // This sets the same two-way link as PairWithCandidate. eoc must not be null, which also
      // applies when it comes from a PairedWithCandidate that was never set.
      eoc.Value._PairedWith = this._Node;
    }

    /// <summary>
    /// remove the pairing
    /// </summary>
    public void PairingRemove()
    {
      LinkedListNode<CEOC> eoc = this._PairedWith;
      if (eoc != null)
      {
        // Both sides are cleared so that no half-link is left behind; a null pairing makes this a
        // no-op.
        this._PairedWith = null;
        eoc.Value._PairedWith = null;
      }
    }

    /// <summary>
    /// Calcule la rectangle englobant de l'objet courant a partir de ceux des enfants
    /// Suppose que l'objet possede des enfants (CEOC)
    /// </summary>
    public void ComputeBoundingBox()
    {
      bool first = true;
      Trace.Assert(this._Childs.Count > 0);
      foreach (CEOC child in this._Childs)
      {
        if (first)
        {
          // The first child seeds the box; a union with the empty default rectangle would
          // otherwise pull the origin into the result.
          this._BoundingBox = child._BoundingBox;
          first = false;
        }
        else
        {
          this._BoundingBox = Rectangle.Union(this._BoundingBox, child._BoundingBox);
        }
      }
    }

    /// <summary>
    /// Updates the dimensions associated with the EOC
    /// </summary>
    /// <param name="dimensionTypes"></param>
    public void SetDimensions(CDimensionType[] dimensionTypes)
    {
      this._Dimensions = new CDimension[dimensionTypes.Length];
      for(int i = 0  ; i < dimensionTypes.Length ; i++)
      {
        CDimensionType t = dimensionTypes[i];
        switch(t)
        {
          case CDimensionType.EUCLIDIAN_X :
          case CDimensionType.EUCLIDIAN_Y :
            this._Dimensions[i] = new CDimensionEuclidian(t, this);
            break;
          case CDimensionType.RANGEMAP_X :
          case CDimensionType.RANGEMAP_Y :
            this._Dimensions[i] = new CDimensionRangeMap(t, GLOBALDATA.RANGEMAP_NORMALIZE_MIN, GLOBALDATA.RANGEMAP_NORMALIZE_MAX, this);
            break;
          case CDimensionType.CHILDS_NUMBER:
            this._Dimensions[i] = new CDimensionChildsNumber(t, this);
            break;
        }
      }
    }
    /// <summary>
    /// return dimensions, search in parent if current node has no dimension
    /// </summary>
    public CDimension[] GetDimensions()
    {
      CDimension[] dims = null;
      CEOC node = this;
      // The search walks up the tree and returns the first ancestor's array that is not null, or
      // null if no node up to the root has dimensions.
      while ((node != null) && ((dims = node._Dimensions) == null))
      {
        node = node._Parent;
      }
      return dims;
    }

    /// <summary>
    /// Mesure la valeur moyenne d'une dimension sur une zone.
    /// </summary>
    /// <param name="zone"></param>
    /// <param name="dimension"></param>
    /// <returns></returns>
    private double ComputeZoneAverage(Rectangle zone, CDimension dimension)
    {
      double ret = 0;
      double sample = 0;

      // Bounds.
      int x1 = zone.Left;
      // Right and Bottom are exclusive, so the loops cover exactly Width × Height pixels. For
      // example, x 10..14 gives 5 columns.
      int x2 = zone.Right - 1;
      int y1 = zone.Top;
      int y2 = zone.Bottom - 1;

      double value = 0;
      double x;
      MathNet.Numerics.LinearAlgebra.Vector v = new MathNet.Numerics.LinearAlgebra.Vector(2);
      for (int j = y1; j <= y2; j++)
        for (int i = x1; i <= x2 ; i++ )
        {
          v[0] = i;
          v[1] = j;
          x = dimension.GetCoordinate(v);
          // NaN coordinates are skipped. If every sample is NaN, or the zone is empty, the result
          // is NaN rather than 0.
          if (!double.IsNaN(x))
          {
            value += x;
            sample += 1;
          }
        }
      if (sample > 0)
      {
        ret = (value / sample);
      } else {
        ret = double.NaN;
      }
      return ret;
    }

    /// <summary>
    /// Compute dimensional measures of the EOC.
    /// </summary>
    public void Measure()
    {
      // dims must not be null, which means this node or one of its ancestors needs SetDimensions
      // to have run.
      CDimension[] dims = this.GetDimensions();

      // Clearing the modes means ComputeFeatures returns at once for measured leaves until modes
      // are assigned again.
      this._FeatureModes = null;

      switch(_Eoctype.Type)
      {
        case CEOCType.EOCDocument: // Pixel
          this._Features    = new CFeatures(dims.Length);
          // Pixel features assume at least two dimensions and span the whole image from the
          // origin. For example, a box ending at Right 640 gives b[0] = 639.
          this._Features.a[0] = 0;
          this._Features.a[1] = 0;
          this._Features.b[0] = this._BoundingBox.Right  - 1.0;
          this._Features.b[1] = this._BoundingBox.Bottom - 1.0;
          break;
        case CEOCType.EOCCC: // Object
          this._Features    = new CFeatures(dims.Length);
          for (int i = 0 ; i < dims.Length ; i++)
          {
            switch ( dims[i].Type)
            {
              case CDimensionType.EUCLIDIAN_X :
                this._Features.a[i] = this._BoundingBox.Left;
                // Bounds are inclusive pixel coordinates. For example, Left 10 and Width 5 give a
                // = 10 and b = 14.
                this._Features.b[i] = this._BoundingBox.Right - 1.0;
                break;
              case CDimensionType.EUCLIDIAN_Y :
                this._Features.a[i] = this._BoundingBox.Top;
                this._Features.b[i] = this._BoundingBox.Bottom - 1.0;
                break;
              case CDimensionType.RANGEMAP_X :
                // The strips just outside the box are sampled on the left and right. The indices
                // dims[2] and dims[3] assume the default dimension order, where RANGEMAP_X is
                // third and RANGEMAP_Y is fourth.
                double al = ComputeZoneAverage(new Rectangle(this._BoundingBox.Left - GLOBALDATA.RANGEMAP_LOOK_X, this._BoundingBox.Top, GLOBALDATA.RANGEMAP_LOOK_X, this._BoundingBox.Height), dims[2]);
                double ar = ComputeZoneAverage(new Rectangle(this._BoundingBox.Right, this._BoundingBox.Top, GLOBALDATA.RANGEMAP_LOOK_X, this._BoundingBox.Height), dims[2]);
                // The left or top average is negated so that a is the lower bound; a zone with no
                // valid samples contributes 0.
                this._Features.a[i] = double.IsNaN(al) ? 0 : -al;
                this._Features.b[i] = double.IsNaN(ar) ? 0 : ar;
                break;
              case CDimensionType.RANGEMAP_Y :
                double au = ComputeZoneAverage(new Rectangle(this._BoundingBox.Left, this._BoundingBox.Top - GLOBALDATA.RANGEMAP_LOOK_Y, this._BoundingBox.Width, GLOBALDATA.RANGEMAP_LOOK_Y), dims[3]);
                double ad = ComputeZoneAverage(new Rectangle(this._BoundingBox.Left, this._BoundingBox.Bottom, this._BoundingBox.Width, GLOBALDATA.RANGEMAP_LOOK_Y), dims[3]);
                this._Features.a[i] = double.IsNaN(au) ? 0 : -au;
                this._Features.b[i] = double.IsNaN(ad) ? 0 : ad;
                break;
              case CDimensionType.CHILDS_NUMBER:
                this._Features.a[i] = 0;
                this._Features.b[i] = 0;
                break;
            }
          }
          break;
      }
    }
    
    /// <summary>
    /// Update high-level features from child optimal-match amounts and optimal-match ranges, using operators
    /// </summary>
    public void ComputeFeatures()
    {
      if (FeatureModes == null) return;
      int nbDims = GetDimensions().Length;
      // The modes must line up one-to-one with the dimensions.
      if (nbDims != FeatureModes.Length) throw new Exception("nbDim != this.FeatureModes.Length");

      //copy children features into an array
      CFeatures[] childrenFeatures = new CFeatures[Childs.Count];
      int childIndex = 0;
      double totalWeight = 0;
      foreach (CEOC eoc in Childs)
      {
        childrenFeatures[childIndex] = eoc.Features;
        totalWeight += eoc.Features.weight;
        ++childIndex;
      }
      // A zero total weight is replaced by 1, so a parent whose children are all unweighted still
      // gets a nonzero weight.
      if (totalWeight == 0) totalWeight = 1;

      // total object weight = sum of weights of all children
      CFeatures features = new CFeatures(totalWeight, new double[nbDims], new double[nbDims]);

      //update high-level features : select the n strongest optimal matches (using methods = mode)
      for (int i = 0; i < nbDims; ++i)
      {
        CFeatureMode mode = FeatureModes[i];

        // This indexes the global dimension list rather than this node's dimensions, so the two
        // are assumed to be in the same order.
        if (GLOBALDATA.DIMENSIONS[i] == CDimensionType.CHILDS_NUMBER)
        {
          features.a[i] = ComputeFeature(mode.aMode, Childs.Count);
          features.b[i] = ComputeFeature(mode.bMode, Childs.Count);
        } 
        else
        {
          features.a[i] = ComputeFeature(i, true, mode.aMode, childrenFeatures);
          features.b[i] = ComputeFeature(i, false, mode.bMode, childrenFeatures);
        }
        
      }

      Features = features;

      // Propagate upwards when the childs-number feature matches the child count; the root has no
      // parent to propagate to.
      if (_Parent != null && (Features.a[4] + Features.b[4]) / 2 == Childs.Count) _Parent.ComputeFeatures();
    }
    
    /* 
     * Feature extraction modes : 
     * 
     * min : use minimum optimal-match amount as high-level feature
     * max : use maximum optimal-match amount as high-level feature
     * average : use weighted average (average using optimal-match amounts as weights) as high-level feature
     * average-all : use weighted average of both bounds of all elements as high-level feature
     * 
     */ 
    
    private double ComputeFeature(int numFeature, bool a, CFeatureMode.SetFeatureMode mode, CFeatures[] featuresList)
    {
      double r = 0;

      double weight = 0;

      switch (mode)
      {
        case CFeatureMode.SetFeatureMode.Min:
          // With no children, Min returns +∞ and Max returns -∞.
          r = double.PositiveInfinity;
          foreach (CFeatures i in featuresList)
            r = Math.Min(r, a ? i.a[numFeature] : i.b[numFeature]);
          break;
        case CFeatureMode.SetFeatureMode.Max:
          r = double.NegativeInfinity;
          foreach (CFeatures i in featuresList)
            r = Math.Max(r, a ? i.a[numFeature] : i.b[numFeature]);
          break;
        case CFeatureMode.SetFeatureMode.Average:
          weight = 0;

          r = 0;
          for (int k = 0; k < featuresList.Length; ++k)
          {
            CFeatures f = featuresList[k];
            double childWeight = f.weight;
            double t = a ? f.a[numFeature] : f.b[numFeature];
            // A child with weight zero or less counts as weight 1. For example, values 2 (w 3) and
            // 6 (w 0) give (6 + 6) / 4 = 3.
            if (childWeight > 0)
            {
              r += t * childWeight;
              weight += childWeight;
            }
            else
            {
              r += t;
              ++weight;
            }
          }
          if (weight > 0) r /= weight;
          break;
        case CFeatureMode.SetFeatureMode.AverageAll:
          weight = 0;

          r = 0;
          for (int k = 0; k < featuresList.Length; ++k)
          {
            CFeatures f = featuresList[k];
            double childWeight = f.weight;
            double t = f.a[numFeature] + f.b[numFeature];
            if (childWeight > 0)
            {
              r += t * childWeight;
              // Each child adds both bounds, so its weight counts twice. For example, bounds 1 and
              // 3 at weight 1 give 4 / 2 = 2.
              weight += 2*childWeight;
            }
            else
            {
              r += t;
              weight += 2;
            }
          }
          if (weight > 0) r /= weight;
          break;
      }

      return r;
    }
    private double ComputeFeature(CFeatureMode.SetFeatureMode mode, double n)
    {
      double r = 0;

      switch (mode)
      {
        case CFeatureMode.SetFeatureMode.Min:
          // The child count becomes an interval half a unit wide on each side. For example, 3
          // children give Min 2.5 and Max 3.5, whose midpoint equals the count that the
          // propagation test in ComputeFeatures checks.
          r = n-0.5;
          break;
        case CFeatureMode.SetFeatureMode.Max:
          r = n+0.5;
          break;
        case CFeatureMode.SetFeatureMode.Average:
        case CFeatureMode.SetFeatureMode.AverageAll:
          r = n;
          break;
      }

      return r;
    }
  }
}
